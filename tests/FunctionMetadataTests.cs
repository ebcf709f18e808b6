/*
 * Exercises the function metadata classes as a caller would: it builds an instance per report,
 * reads its option list and maps option keys and values between the typed display form and the
 * standard request form, in both directions. Each test builds its own instances, so no state
 * passes between tests. Several checks pin exact counts, mnemonics and help strings, so changing
 * the metadata means updating these expected values too.
 */
using System;
using System.Collections.Generic;
using Xunit;


namespace Talrotro.OfficeTools.Function.Metadata.Tests {
   /// <summary>
   /// The jobs of the library as a caller does them, and the rules that they rest on.
   /// </summary>
   public class FunctionMetadataTests {
      /// <summary>
      /// Uses the option's standard Key with a case-sensitive string comparison, and returns null
      /// when nothing matches, so a later member access on a missing key fails with a null
      /// reference.
      /// </summary>
      private static IOptionMetadata Find(List<IOptionMetadata> list, string key) {
         return list.Find(delegate(IOptionMetadata option) { return option.Key == key; });
      }

      [Fact]
      public void EachFunctionLoadsItsReport() {
         // All eleven report classes are listed here, so a newly added report needs an entry to be
         // covered.
         FunctionMetadata[] functions = {
            new FunctionMetadataHistory(), new FunctionMetadataTAHistory(), new FunctionMetadataDataset(),
            new FunctionMetadataBsrch(), new FunctionMetadataEqs(), new FunctionMetadataQR(),
            new FunctionMetadataAddPeriods(), new FunctionMetadataCountPeriods(), new FunctionMetadataInterpol(),
            new FunctionMetadataLinInterpol(), new FunctionMetadataCubInterpol()
         };
         foreach (FunctionMetadata function in functions) {
            // The report name must start with the namespace-like prefix, and every report must
            // yield at least one option.
            Assert.StartsWith("Talrotro.", function.ReportFunction);
            Assert.NotEmpty(function.GetKeyList());
         }
      }

      [Fact]
      public void UnknownReportThrows() {
         // An unknown report name must fail in the constructor, not later when the options are
         // read.
         Assert.Throws<ArgumentOutOfRangeException>(delegate { new FunctionMetadata("NoSuchReport"); });
      }

      [Fact]
      public void KeyListHoldsSharedAndOwnOptions() {
         List<IOptionMetadata> list = new FunctionMetadataHistory().GetKeyList();
         // Counts the shared options and the history report's own options together, so adding an
         // option to either changes this number.
         Assert.Equal(39, list.Count);

         IOptionMetadata periodicity = Find(list, FunctionMetadataHistory.KEY_Periodicity);
         Assert.Equal(new[] { "Periodicity", "Per" }, periodicity.KeyMnemonicList);
         Assert.Equal(new[] { "Period" }, periodicity.CategoryMnemonicList);
         Assert.Equal("Interval between two data points.", periodicity.HelpString);
         Assert.False(periodicity.V3Only);
         List<IOptionValueMetadata> values = periodicity.ValueList;
         Assert.Equal(6, values.Count);
         // Index 1 follows list order. The mnemonics are "Weekly" and "W", while the standard Key
         // is upper case "WEEKLY".
         Assert.Equal(new[] { "Weekly", "W" }, values[1].MnemonicList);
         Assert.Equal("WEEKLY", values[1].Key);
         // Exactly one value may report IsDefault, and for periodicity it is DAILY.
         Assert.Equal(new[] { "DAILY" }, values.FindAll(delegate(IOptionValueMetadata value) { return value.IsDefault(); }).ConvertAll(delegate(IOptionValueMetadata value) { return value.Key; }));

         // QRMEquivalent is the V3-only counterpart to periodicity's false flag.
         Assert.True(Find(list, FunctionMetadataHistory.KEY_QRMEquivalent).V3Only);
         Assert.NotNull(Find(list, FunctionMetadataHistory.KEY_ScalingFactor));
      }

      [Fact]
      public void KeyListLeavesMatchValuesOut() {
         IOptionMetadata maxPoints = Find(new FunctionMetadataHistory().GetKeyList(), FunctionMetadataHistory.KEY_MaxPoints);
         // MaxPoints takes a free value, such as "250" in a later test, so its value list stays
         // empty.
         Assert.Empty(maxPoints.ValueList);
      }

      [Fact]
      public void HelpComesFromResourceBeforeXml() {
         List<IOptionMetadata> list = new FunctionMetadataDataset().GetKeyList();
         // Pins the help text of each option, so the test name's rule that the resource text wins
         // over the XML text shows up as a changed string.
         Assert.Equal("Computes sum of the historical series resulted from adding the historical series of each constituent.",
            Find(list, FunctionMetadataDataset.KEY_Aggregate).HelpString);
         Assert.Equal("Last row of the data set shown.", Find(list, FunctionMetadataDataset.KEY_EndRow).HelpString);
      }

      [Fact]
      public void MapsDisplayToStandard() {
         // Both halves map. The mnemonic "Per" becomes the Key "Periodicity", and the lower-case
         // "w" still finds "WEEKLY".
         string key = "Per", value = "w";
         Assert.True(new FunctionMetadataHistory().MapDisplayKeyValueToStandard(ref key, ref value));
         Assert.Equal("Periodicity", key);
         Assert.Equal("WEEKLY", value);
      }

      [Fact]
      public void DisplayToStandardRules() {
         FunctionMetadata bdh = new FunctionMetadataHistory();
         // Key matching ignores case too, and "monthly" comes back as the upper-case Key
         // "MONTHLY".
         string key = "PERIODICITY", value = "monthly";
         Assert.True(bdh.MapDisplayKeyValueToStandard(ref key, ref value));
         Assert.Equal("MONTHLY", value);

         // "points" maps to MaxPoints, and because that option has no value list, "250" passes
         // through unchanged.
         key = "points"; value = "250";
         Assert.True(bdh.MapDisplayKeyValueToStandard(ref key, ref value));
         Assert.Equal("MaxPoints", key);
         Assert.Equal("250", value);

         // An empty value is kept empty rather than rejected.
         key = "Dts"; value = string.Empty;
         Assert.True(bdh.MapDisplayKeyValueToStandard(ref key, ref value));
         Assert.Equal("ShowDates", key);
         Assert.Equal(string.Empty, value);

         // An unknown key is not an error. The call returns false and leaves the key as typed.
         key = "NoSuchKey"; value = "x";
         Assert.False(bdh.MapDisplayKeyValueToStandard(ref key, ref value));
         Assert.Equal("NoSuchKey", key);
      }

      [Fact]
      public void UnknownDisplayValueThrows() {
         // A known key with an unknown value throws instead of returning false.
         string key = "Per", value = "Fortnightly";
         Assert.Throws<FunctionMetadata.InvalidUserValueException>(delegate { new FunctionMetadataHistory().MapDisplayKeyValueToStandard(ref key, ref value); });
      }

      [Fact]
      public void MapsStandardToDisplay() {
         string key = "Periodicity", value = "WEEKLY";
         new FunctionMetadataHistory().MapStandardKeyValueToDisplay(ref key, ref value);
         // The display form is "Per"/"W", not the first mnemonics "Periodicity"/"Weekly".
         Assert.Equal("Per", key);
         Assert.Equal("W", value);
      }

      [Fact]
      public void StandardToDisplayRules() {
         FunctionMetadata bds = new FunctionMetadataDataset();
         // Here the key maps to the same text and the free value "n/a" is returned as given.
         string key = "Fill", value = "n/a";
         bds.MapStandardKeyValueToDisplay(ref key, ref value);
         Assert.Equal("Fill", key);
         Assert.Equal("n/a", value);

         key = "StartRow"; value = string.Empty;
         bds.MapStandardKeyValueToDisplay(ref key, ref value);
         Assert.Equal("SR", key);
         Assert.Equal(string.Empty, value);
      }

      [Fact]
      public void UnknownStandardKeyOrValueThrows() {
         FunctionMetadata bdh = new FunctionMetadataHistory();
         string key = "NoSuchKey", value = "x";
         // The standard direction is strict. An unknown key, a value outside the list, and "many"
         // for MaxPoints each throw.
         Assert.Throws<FunctionMetadata.InvalidStandardKeyException>(delegate { bdh.MapStandardKeyValueToDisplay(ref key, ref value); });
         key = "Periodicity"; value = "HOURLY";
         Assert.Throws<FunctionMetadata.InvalidStandardValueException>(delegate { bdh.MapStandardKeyValueToDisplay(ref key, ref value); });
         key = "MaxPoints"; value = "many";
         Assert.Throws<FunctionMetadata.InvalidStandardValueException>(delegate { bdh.MapStandardKeyValueToDisplay(ref key, ref value); });
      }

      [Fact]
      public void ExtraOptionStandsBesideXmlOptions() {
         List<IOptionMetadata> list = new FunctionMetadataQR().GetKeyList();
         list.Add(new OptionMetadataAdapter("Query", new[] { "Query", "Q" }, "Query text.", new List<IOptionValueMetadata>(), false, new[] { "BQL" }));
         // QR's own six options plus the added adapter give seven.
         Assert.Equal(7, list.Count);
         Assert.Equal("Query text.", Find(list, "Query").HelpString);
         // The history report's ReverseChronological key also appears in QR's list.
         Assert.NotNull(Find(list, FunctionMetadataHistory.KEY_ReverseChronological));
      }

      [Fact]
      public void SortsByFirstKeyMnemonic() {
         List<IOptionMetadata> list = new FunctionMetadataDataset().GetKeyList();
         // A null help string and a null value list are accepted here, because sorting reads only
         // KeyMnemonicList.
         list.Add(new OptionMetadataAdapter("Query", new[] { "Bql" }, null, null, false, new[] { "BQL" }));
         list.Sort(OptionMetadataComparer.ByFirstKeyMnemonic);
         // Only the first key mnemonic is compared, so "Bql" falls between "Aggregate" and
         // "EndCol".
         Assert.Equal(new[] { "Aggregate", "Bql", "EndCol", "EndRow", "Fill", "InvertedLayout", "StartCol", "StartRow" },
            list.ConvertAll(delegate(IOptionMetadata option) { return option.KeyMnemonicList[0]; }));
      }
   }
}
