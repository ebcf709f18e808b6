namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the CountPeriods function.
   /// </summary>
   public class FunctionMetadataCountPeriods : FunctionMetadata {
      /// <summary>
      /// Must equal a Report name in the embedded configuration, otherwise the base constructor
      /// throws ArgumentOutOfRangeException.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.CountPeriods";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "BCountPeriods";

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataCountPeriods() : base(FUNCTION_KEY) {
      }
   }
}
