using System;
using System.Xml.XPath;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using Talrotro.Util;


namespace Talrotro.OfficeTools.Function.Metadata {
   /// <summary>
   /// Metadata for a function (e.g. =BDP) including parameters in canonical form.
   /// </summary>
   /// <remarks>Metadata is looked up using the embedded file FunctionMetadata.xml.
   /// </remarks>
   public class FunctionMetadata {
      /// <summary>
      /// The manifest resource name is the default namespace plus the file name, so renaming or
      /// moving the XML file breaks loading.
      /// </summary>
      private const string CONFIG_URI = "Talrotro.OfficeTools.Function.Metadata.FunctionMetadata.xml";
      private readonly XPathNavigator reportNavigator, paramSetNavigator;
      /// <summary>
      /// Shared by all instances and loaded lazily on first construction. The null check and the
      /// assignment are not synchronized, so concurrent first constructions may each parse the
      /// file, and the last one stored wins.
      /// </summary>
      private static XPathNavigator XPathNav;

      /// <summary>
      /// Constant value used as a place holder for a blank value when specifying the
      /// desired value of a query option that takes a list of values e.g.
      /// =BDP(security, field, "Override=(specialItemName|{blank})"
      /// </summary>
      public const string CODE_BLANK = "{blank}";
      /// <summary>
      /// Constant value used as a place holder for an arbitrary value when specifying the
      /// desired value of a query option that takes a list of values e.g.
      /// =BDP(security, field, "Override=(specialItemName|{match})"
      /// </summary>
      public const string CODE_MATCH = "{match}";

      /// <summary>Exception raised when information is requested for a function that does not exist.</summary>
      public class InvalidStandardKeyException : FunctionMetadataException {
         /// <summary>
         /// Constructor.
         /// </summary>
         public InvalidStandardKeyException(string standardKey) : base(string.Format("Invalid standard key '{0}'", standardKey)) {
         }
      }
      /// <summary>Exception raised when information is requested for a value that does not exist.</summary>
      public class InvalidStandardValueException : FunctionMetadataException {
         /// <summary>
         /// Constructor.
         /// </summary>
         public InvalidStandardValueException(string standardKey, string standardValue) :
            base(string.Format("Invalid standard value '{0}' for '{1}'", standardValue, standardKey)) {
         }
      }
      /// <summary>Raised when information is requested for a value that does not exist.</summary>
      public class InvalidUserValueException : FunctionMetadataException {
         /// <summary>
         /// Constructor.
         /// </summary>
         public InvalidUserValueException(string standardKey, string userValue) :
            base(string.Format("Invalid user value '{0}' for key '{1}'", userValue, standardKey)) {
         }
      }

      /// <summary>
      /// A live view over one Param element. Every property re-reads the XML on each access and
      /// nothing is cached.
      /// </summary>
      private class OptionMetadata : IOptionMetadata {
         private readonly XPathNavigator param;

         public OptionMetadata(XPathNavigator param) {
            this.param = param;
         }

         public string Key {
            get {
               return XPath.GetString(param, "@key");
            }
         }

         public string[] KeyMnemonicList {
            get {
               // Name holds alternatives separated by '|'. For example "ShowDates|Dts" gives two
               // entries. The same text is also used as a regex alternation in
               // GetStandardParamByDisplayKey.
               return GetList(XPath.GetString(param, "Name"));
            }
         }

         public string[] CategoryMnemonicList {
            get {
               return GetList(XPath.GetString(param, "Category"));
            }
         }

         public string HelpString {
            get {
               // A resource string keyed by the option key overrides the Help text in the XML. The
               // XML text is used only when the resource is missing or empty.
               string helpString = Properties.Resources.ResourceManager.GetString(this.Key);
               if (string.IsNullOrEmpty(helpString))
               {
                  helpString = XPath.GetString(param, "Help");
               }                             
               return helpString;
            }
         }

         public List<IOptionValueMetadata> ValueList {
            get {
               List<IOptionValueMetadata> valueList = new List<IOptionValueMetadata>();
               // A missing defaultCode attribute gives an empty string, so then only a Value whose
               // code is empty counts as the default.
               string defaultCode = param.GetAttribute("defaultCode", string.Empty);
               XPathNodeIterator iterator = param.Select("Value");
               while (iterator.MoveNext()) {
                  // The navigator is cloned because the iterator moves its Current, and each
                  // stored value needs its own position.
                  OptionValueMetadata optionValue = new OptionValueMetadata(iterator.Current.Clone(), defaultCode);
                  // The {match} entries are wildcard patterns, not selectable values, so they are
                  // left out of the list.
                  if (optionValue.Key != CODE_MATCH) {
                     valueList.Add(optionValue);
                  }
               }
               return valueList;
            }
         }

         public bool V3Only {
            get {
               bool v3Only = false;
               // A missing or unparseable attribute leaves v3Only false, because TryParse sets its
               // out value to false when it fails.
               bool.TryParse(param.GetAttribute("v3Only", string.Empty), out v3Only);
               return v3Only;
            }
         }
      }

      private class OptionValueMetadata : IOptionValueMetadata {
         private readonly XPathNavigator value;
         private readonly string key, defaultCode;

         /// <summary>
         /// Constructor.
         /// </summary>
         public OptionValueMetadata(XPathNavigator value, string defaultCode) {
            this.value = value;
            // A Value without a code attribute gets the key "", not null.
            this.key = this.value.GetAttribute("code", string.Empty);
            this.defaultCode = defaultCode;
         }

         public string Key {
            get { return key; }
         }

         public string[] MnemonicList {
            // Mnemonics come from the element text, separated by '|'.
            get { return GetList(value.Value); }
         }

         public bool IsDefault() {
            return key == defaultCode;
         }
      }

      private delegate bool GetStandardParamDelegate(XPathNavigator testParam);

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="reportFunction">Standard report name</param>
      public FunctionMetadata(string reportFunction) {
         this.reportFunction = reportFunction;
         InitializeNavigators(reportFunction, out reportNavigator, out paramSetNavigator);
      }

      /// <summary>
      /// Get a list of all available options with alternate mnemonics, values, and help text.
      /// </summary>
      /// <returns>List of option metadata.</returns>
      public List<IOptionMetadata> GetKeyList() {
         List<IOptionMetadata> keyList = new List<IOptionMetadata>();
         GetStandardParamDelegate Add = delegate(XPathNavigator testParam) {
            // Clone because GetStandardParam hands over the report iterator's Current, which moves
            // on the next MoveNext.
            keyList.Add(new OptionMetadata(testParam.Clone()));
            // Returning false means no entry counts as a match, so every parameter is visited and
            // GetStandardParam returns null.
            return false; // Continues enumerating.
         };
         GetStandardParam(Add);
         return keyList;
      }

      /// <summary>
      /// Map the Excel display key and display value to a standard API request key and request value.
      /// </summary>
      /// <returns>false if display key not found.</returns>
      public bool MapDisplayKeyValueToStandard(ref string key, ref string value) {
         string displayKey = key, displayValue = value;
         XPathNavigator paramNavigator = GetStandardParamByDisplayKey(displayKey);

         // parameter not found.
         if (paramNavigator == null) {
            return false;
         }

         // Get the standard key.
         string standardKey = XPath.GetOptionalString(paramNavigator, "@key", displayKey);

         string standardValue;
         // An empty value skips validation and is passed on as empty. A null value is not equal to
         // string.Empty, so it goes on to GetStandardValue.
         if (displayValue != string.Empty)
         {
            // Validate and return the standard value for the display value.
            standardValue = GetStandardValue(paramNavigator, displayValue, standardKey);
         }
         else
         {
            standardValue = string.Empty;
         }
         // return standard key/value
         key = standardKey;
         value = standardValue;
         return true;
      }

      /// <summary>
      /// Map the standard API request key and request value to an Excel display key and display value.
      /// </summary>
      /// <exception cref="InvalidStandardKeyException" />
      /// <exception cref="InvalidStandardValueException" />
      public void MapStandardKeyValueToDisplay(ref string key, ref string value) {
         string standardKey = key, standardValue = value;
         XPathNavigator paramNavigator = GetStandardParamByStandardKey(standardKey);

         // Throw exception on invalid standard key.
         if (paramNavigator == null) {
            throw new InvalidStandardKeyException(standardKey);
         }

         // Get the display key.
         OptionMetadata metadata = new OptionMetadata(paramNavigator);
         // The second mnemonic is preferred as the display key. The first is used only when it is
         // the sole one. For "ShowDates|Dts" the display key is "Dts".
         int index = (metadata.KeyMnemonicList.Length > 1) ? 1 : 0;
         string displayKey = metadata.KeyMnemonicList[index];

         string displayValue;
         // No value is passed in.
         if (standardValue == string.Empty) {
            displayValue = standardValue;
         } else {
            // Validate and return the display value for the standard value.
            displayValue = GetAbbreviatedListItem(XPath.GetString(paramNavigator, string.Format("Value[@code={0}]", GetXPathLiteral(standardValue))));
            if (displayValue == null) {
               // No match was found, so see if the override can be used.
               XPathNodeIterator iterator = paramNavigator.Select("Value[@code='{match}']");
               while (iterator.MoveNext()) {
                  // The Value text of a {match} entry is a regex. If it matches, the standard
                  // value is shown unchanged.
                  if (ValueMatches(iterator.Current.Value, standardValue)) {
                     displayValue = standardValue;
                     break;
                  }
               }
            }
            // Throw exception if the value is invalid
            if (displayValue == null) {
               throw new InvalidStandardValueException(standardKey, standardValue);
            }
         }

         // return display key/value
         key = displayKey;
         value = displayValue;
      }

      private static string[] GetList(string list) {
         // Splitting never returns an empty array, so index 0 is always valid. An empty string
         // gives [""]. A null list throws NullReferenceException.
         return list.Split('|');
      }

      private static string GetFirstListItem(string list) {
         return list == null ? list : GetList(list)[0];
      }

      private static string GetAbbreviatedListItem(string list) {
         if (list != null) {
            string[] array = GetList(list);
            // For "D|Daily" this returns "Daily". For "Daily" it returns "Daily".
            int index = (array.Length > 1) ? 1 : 0; // return non-abbreviated item if no abbreviation exists
            list = array[index];
         }
         return list;
      }

      /// <summary>
      /// Quote text as an XPath string literal, so that quotes in it stay part of the text.
      /// </summary>
      private static string GetXPathLiteral(string text) {
         // A null text gives '' as before.
         if (text == null || !text.Contains("'")) {
            return string.Format("'{0}'", text);
         }
         return string.Format("concat('{0}')", text.Replace("'", "',\"'\",'"));
      }

      /// <summary>Record the parameter key set from which this object was initialized.</summary>
      public string ReportFunction {
         get {
            return reportFunction;
         }
      }
      private readonly string reportFunction;

      private string GetStandardValue(XPathNavigator paramNavigator, string userValue, string paramName) {
         string standardDefaultValue = paramNavigator.GetAttribute("defaultCode", string.Empty);

         XPathNodeIterator valueIterator = paramNavigator.Select("Value");
         while (valueIterator.MoveNext()) {
            // This wrapper is used only for its Key. The default code passed in has no effect on
            // the result.
            OptionValueMetadata value = new OptionValueMetadata(valueIterator.Current, standardDefaultValue);
            // Values are tested in document order and the first pattern that matches wins. A broad
            // {match} pattern placed early hides the values after it.
            if (ValueMatches(valueIterator.Current.Value, userValue)) {
               string standardValue = value.Key;
               if (standardValue == CODE_MATCH)
               {
                  // A wildcard keeps the user's own text as the standard value.
                  standardValue = userValue;
               }
               return standardValue;
            }
         }

         throw new InvalidUserValueException(paramName, userValue);
      }

      private static bool ValueMatches(string pattern, string value) {
         // The pattern comes from the configuration and is not escaped, so regex metacharacters in
         // mnemonics take effect. Anchors and a group make the whole input match any alternative,
         // ignoring case. For example "D|Daily" matches "daily" but not "dailyx". A null value
         // throws ArgumentNullException.
         Regex regex = new Regex("^(" + pattern + ")$", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
         return regex.Match(value).Success;
      }

      private static void InitializeNavigators(string report, out XPathNavigator reportNavigator, out XPathNavigator paramSetNavigator) {
         XPathNodeIterator iterator;

         if (XPathNav == null)
         {
            // Runs only until the first successful load. If the resource is missing or the XML is
            // invalid, the exception propagates and the next construction tries again.
            using (Stream s = OpenConfigStream())
            {
                  XPathNav = new XPathDocument(s).CreateNavigator();
            }
         }
         // Get navigator for the report.
         // The report name is put into the XPath without escaping, so a name that contains a
         // single quote breaks the query.
         iterator = XPathNav.Select(string.Format("/Config/Report[@name = '{0}']", report));
         if (!iterator.MoveNext()) {
            throw new ArgumentOutOfRangeException("report", report, "Report not found.");
         }
         reportNavigator = iterator.Current;

         // Get navigator for the param set.
         iterator = XPathNav.Select("/Config/ParamSet");
         // Only the first ParamSet is used. If none exists, MoveNext returns false and
         // paramSetNavigator is left holding the iterator's Current.
         iterator.MoveNext();
         paramSetNavigator = iterator.Current;
      }

      private static Stream OpenConfigStream() {
         return EmbeddedResource.Open(typeof(FunctionMetadata).Assembly, CONFIG_URI);
      }

      private XPathNavigator GetStandardParam(GetStandardParamDelegate ParamMatches) {
         // Get navigator for the specified standard key.
         XPathNodeIterator reportIterator = reportNavigator.Select("Param | ParamRef");
         while (reportIterator.MoveNext()) {
            XPathNavigator paramNavigator = reportIterator.Current;

            // Get param metadata from param set.
            if (reportIterator.Current.Name == "ParamRef") {
               // Resolves a reference through the shared ParamSet by key. If several Params share
               // a key, the first one wins.
               XPathNodeIterator iterator = paramSetNavigator.Select(string.Format("Param[@key='{0}']", paramNavigator.GetAttribute("key", string.Empty)));
               iterator.MoveNext();
               // If no Param has that key, Current is taken after a failed MoveNext, and matching
               // continues on that node.
               paramNavigator = iterator.Current;
            }

            // The delegate decides when to stop. Returning true ends the search with this
            // parameter. Returning false moves on to the next one.
            if (ParamMatches(paramNavigator)) {
               return paramNavigator;
            }
         }
         return null;
      }

      private XPathNavigator GetStandardParamByStandardKey(string standardKey) {
         GetStandardParamDelegate ParamMatches = delegate(XPathNavigator testParam) {
            return XPath.GetString(testParam, "@key") == standardKey;
         };
         return GetStandardParam(ParamMatches);
      }


      private XPathNavigator GetStandardParamByDisplayKey(string displayKey) {
         GetStandardParamDelegate ParamMatches = delegate(XPathNavigator testParam) {
            // The Name list is used as an anchored alternation, so every alias of an option is
            // accepted, ignoring case. The first parameter in report order whose pattern matches
            // wins.
            string displayPattern = "^(" + XPath.GetString(testParam, "Name") + ")$";
            return Regex.IsMatch(displayKey, displayPattern, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
         };
         return GetStandardParam(ParamMatches);
      }
   }
}
