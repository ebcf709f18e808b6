namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the BCubInterpol function.
   /// </summary>
   public class FunctionMetadataCubInterpol : FunctionMetadata {
      /// <summary>
      /// Must equal a Report name in the embedded configuration, otherwise the base constructor
      /// throws ArgumentOutOfRangeException.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.CubInterpol";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "BCubInterpol";

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataCubInterpol() : base(FUNCTION_KEY) {
      }
   }
}
