using System.Collections.Generic;


namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Class which provides alternate compare functions for ordering lists of option metadata.
   /// </summary>
   public class OptionMetadataComparer {

      /// <summary>
      /// Comparer for ordering by mnemonic.
      /// </summary>
      public static int ByFirstKeyMnemonic(IOptionMetadata x, IOptionMetadata y) {
         // Assumes that both lists are non-null and have at least one entry. The comparison is
         // culture-sensitive string comparison, so the order can differ between locales.
         return x.KeyMnemonicList[0].CompareTo(y.KeyMnemonicList[0]);
      }
   }
}
