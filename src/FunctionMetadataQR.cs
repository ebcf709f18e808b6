namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the QR function.
   /// </summary>
   public class FunctionMetadataQR : FunctionMetadata {
      /// <summary>
      /// Must match a Report name in the embedded configuration or construction throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.QR";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "BQR";

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataQR() : base(FUNCTION_KEY) {
      }
   }
}
