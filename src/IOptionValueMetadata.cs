namespace Talrotro.OfficeTools.Function.Metadata {
   /// <summary>
   /// Provide access to the metadata for a fixed value that may be used with an optional parameter.
   /// </summary>
   public interface IOptionValueMetadata {
      /// <summary>Key to use when specifying this value in the API request.</summary>
      string Key { get; }
      /// <summary>Alternate mnemonics identifying the value e.g. for use in Excel.</summary>
      string[] MnemonicList { get; }
      /// <summary>Indicates whether this value is the default that will be asserted if unspecified in the request.
      /// </summary>
      bool IsDefault();
   }
}
