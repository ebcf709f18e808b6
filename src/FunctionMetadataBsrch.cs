namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the BSRCH function.
   /// </summary>
   public class FunctionMetadataBsrch : FunctionMetadata {
      /// <summary>
      /// Must match a Report name in the embedded configuration or construction throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.BSRCH";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "bsrch";

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataBsrch() : base(FUNCTION_KEY) {
      }
   }
}
