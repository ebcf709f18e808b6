using System;
using System.Collections.Generic;


namespace Talrotro.OfficeTools.Function.Metadata.Example {
   /// <summary>
   /// Does a caller's part with the bdh metadata and prints each result.
   /// </summary>
   public class Program {
      /// <summary>
      /// Entry point.
      /// </summary>
      public static void Main() {
         FunctionMetadataHistory bdh = new FunctionMetadataHistory();

         // The options of the XML file, one extra option beside them, ordered by first mnemonic.
         List<IOptionMetadata> options = bdh.GetKeyList();
         options.Add(new OptionMetadataAdapter("Query", new string[] { "Query", "Q" }, "BQL query text.",
            new List<IOptionValueMetadata>(), false, new string[] { "BQL" }));
         options.Sort(OptionMetadataComparer.ByFirstKeyMnemonic);
         foreach (IOptionMetadata option in options) {
            Console.WriteLine(string.Format("{0} [{1}]: {2}", string.Join("|", option.KeyMnemonicList),
               string.Join("|", option.CategoryMnemonicList), option.HelpString));
         }

         // What a user types in a cell, to the standard request key and value and back.
         string key = "Per", value = "W";
         Console.WriteLine(string.Format("{0}={1}", key, value));
         bdh.MapDisplayKeyValueToStandard(ref key, ref value);
         Console.WriteLine(string.Format("-> {0}={1}", key, value));
         bdh.MapStandardKeyValueToDisplay(ref key, ref value);
         Console.WriteLine(string.Format("-> {0}={1}", key, value));
      }
   }
}
