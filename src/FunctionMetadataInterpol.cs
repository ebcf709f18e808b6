namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the BInterpol function.
   /// </summary>
   public class FunctionMetadataInterpol : FunctionMetadata {
      /// <summary>
      /// Must equal a Report name in the embedded configuration, otherwise the base constructor
      /// throws ArgumentOutOfRangeException.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.Interpol";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "BInterpol";

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataInterpol() : base(FUNCTION_KEY) {
      }
   }
}
