namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the BLinInterpol function.
   /// </summary>
   public class FunctionMetadataLinInterpol : FunctionMetadata {
      /// <summary>
      /// Must equal a Report name in the embedded configuration, otherwise the base constructor
      /// throws ArgumentOutOfRangeException.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.LinInterpol";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "BLinInterpol";

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataLinInterpol() : base(FUNCTION_KEY) {
      }
   }
}
