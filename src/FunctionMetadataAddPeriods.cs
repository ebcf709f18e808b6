namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the BAddPeriods function.
   /// </summary>
   public class FunctionMetadataAddPeriods : FunctionMetadata {
      /// <summary>
      /// Must equal a Report name attribute in the embedded configuration, otherwise the base
      /// constructor throws ArgumentOutOfRangeException.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.AddPeriods";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "BAddPeriods";

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataAddPeriods() : base(FUNCTION_KEY) {
      }
   }
}
