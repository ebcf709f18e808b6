namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Base class for Function Metadata exceptions.
   /// </summary>
   public class FunctionMetadataException : System.Exception {

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="message">Exception message.</param>
      public FunctionMetadataException(string message) : base(message) { }
   }
}
