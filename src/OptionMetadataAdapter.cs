using System.Collections.Generic;


namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Normally option metadata is automatically adapted from the xml file used by the Excel add-in.
   /// This class provides a mechanism to add additional option metadata, such as for the macro
   /// version of BQL query.
   /// </summary>
   public class OptionMetadataAdapter : IOptionMetadata {
      /// <summary>
      /// Every field is fixed at construction and returned as is. The arrays and the list are
      /// shared with the caller, so changes the caller makes to them show through this object.
      /// </summary>
      private readonly string key;
      private readonly string[] keyMnemonicList, categoryMnemonicList;
      private readonly string helpString;
      private readonly List<IOptionValueMetadata> valueList;
      private readonly bool v3Only;

      /// <summary>
      /// Constructor.
      /// </summary>
      public OptionMetadataAdapter(string key, string[] keyMnemonicList, string helpString, List<IOptionValueMetadata> valueList, bool v3Only, string[] categoryMnemonicList) {
         // No argument is checked. A null or empty keyMnemonicList passes through here and fails
         // later, for example in OptionMetadataComparer.
         this.key = key;
         this.keyMnemonicList = keyMnemonicList;
         this.helpString = helpString;
         this.valueList = valueList;
         this.v3Only = v3Only;
         this.categoryMnemonicList = categoryMnemonicList;
      }

      /// <summary>The standard (internal) key for this option.</summary>
      public string Key {
         get { return key; }
      }
      /// <summary>A list of mnemonics that may be used to identify this option in Excel and
      /// indicate its value.</summary>
      public string[] KeyMnemonicList {
         get { return keyMnemonicList; }
      }
      /// <summary>
      /// The Category mnemonic list
      /// </summary>
      public string[] CategoryMnemonicList {
         get { return categoryMnemonicList; }
      }

      /// <summary>Help string describing this option.</summary>
      public string HelpString {
         get { return helpString; }
      }

      /// <summary>List of values available for this option.</summary>
      public List<IOptionValueMetadata> ValueList {
         get { return valueList; }
      }
      /// <summary>Does this option apply only to version 3 of Excel?</summary>
      public bool V3Only {
         get { return v3Only; }
      }
   }
}
