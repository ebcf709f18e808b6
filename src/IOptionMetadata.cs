using System.Collections.Generic;


namespace Talrotro.OfficeTools.Function.Metadata {
   /// <summary>
   /// Read only access to the meta data for an optional parameter.
   /// </summary>
   public interface IOptionMetadata {
      /// <summary>Identify the option by key.</summary>
      string Key { get; }
      /// <summary>Identify the option by alternate mnemonics.</summary>
      string[] KeyMnemonicList { get; }
      /// <summary>Identify the category by alternate mnemonics.</summary>
      string[] CategoryMnemonicList { get; }
      /// <summary>Description of the option.</summary>
      string HelpString { get; }
      /// <summary>List of values supported by option.</summary>
      List<IOptionValueMetadata> ValueList { get; }
      /// <summary>Property indicating option restricted to use in Excel version 3.0 only.
      /// </summary>
      bool V3Only { get; }
   }
}
