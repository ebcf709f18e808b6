// Stands in for the maker's utility library Talrotro.Util: only the members that
// Talrotro.OfficeTools.Function.Metadata calls.
using System.IO;
using System.Reflection;
using System.Resources;


namespace Talrotro.Util {
   /// <summary>
   /// Opens resources embedded in an assembly.
   /// </summary>
   public static class EmbeddedResource {
      /// <summary>
      /// Open the named manifest resource of the assembly.
      /// </summary>
      /// <exception cref="MissingManifestResourceException">The assembly holds no such resource.</exception>
      public static Stream Open(Assembly assembly, string name) {
         Stream stream = assembly.GetManifestResourceStream(name);
         if (stream == null) {
            throw new MissingManifestResourceException(string.Format("Resource '{0}' not found in '{1}'", name, assembly.FullName));
         }
         return stream;
      }
   }
}
