// Stands in for the maker's utility library Talrotro.Util: only the members that
// Talrotro.OfficeTools.Function.Metadata calls.
using System.Xml.XPath;


namespace Talrotro.Util {
   /// <summary>
   /// Reads strings from an XML navigator by XPath.
   /// </summary>
   public static class XPath {
      /// <summary>
      /// The value of the first node that the XPath selects, or null where it selects none.
      /// </summary>
      public static string GetString(XPathNavigator navigator, string xpath) {
         XPathNavigator node = navigator.SelectSingleNode(xpath);
         return node == null ? null : node.Value;
      }

      /// <summary>
      /// The value of the first node that the XPath selects, or defaultValue where it selects none.
      /// </summary>
      public static string GetOptionalString(XPathNavigator navigator, string xpath, string defaultValue) {
         return GetString(navigator, xpath) ?? defaultValue;
      }
   }
}
