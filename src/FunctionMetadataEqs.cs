namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the BEQS function.
   /// </summary>
   public class FunctionMetadataEqs : FunctionMetadata {
      /// <summary>
      /// Must match a Report name in the embedded configuration or construction throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.EQS";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "beqs";

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataEqs() : base(FUNCTION_KEY) {
      }
   }
}
