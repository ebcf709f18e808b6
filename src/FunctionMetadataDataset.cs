namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the BDS function.
   /// </summary>
   public class FunctionMetadataDataset : FunctionMetadata {
      /// <summary>
      /// Report name looked up in the embedded configuration. The KEY_ constants below are meant to
      /// be the standard keys that MapDisplayKeyValueToStandard returns, so they must match the key
      /// attributes there.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.DataSet";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "bds";

      /// <summary>Key for the InvertedLayout parameter.</summary>
      public const string KEY_InvertedLayout = "InvertedLayout";
      /// <summary>Key for the Aggregate parameter.</summary>
      public const string KEY_Aggregate = "Aggregate";
      /// <summary>Key for the Fill parameter.</summary>
      public const string KEY_Fill = "Fill";
      /// <summary>Key for the StartCol parameter.</summary>
      public const string KEY_StartCol = "StartCol";
      /// <summary>Key for the EndCol parameter.</summary>
      public const string KEY_EndCol = "EndCol";
      /// <summary>Key for the StartRow parameter.</summary>
      public const string KEY_StartRow = "StartRow";
      /// <summary>Key for the EndRow parameter.</summary>
      public const string KEY_EndRow = "EndRow";

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataDataset() : base(FUNCTION_KEY) {
      }
   }
}
