namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the BTH function.
   /// </summary>
   public class FunctionMetadataTAHistory : FunctionMetadata {
      /// <summary>
      /// Report name in the embedded configuration. The KEY_ values below repeat those of the BDH
      /// class and must be edited in both places to stay in step.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.TAHistory";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "bth";

      /// <summary>Option key</summary>
      public const string KEY_BarType = "BarType";
      /// Option key
      public const string KEY_AspectTimeBarSize = "AspectTimeBarSize";
      /// <summary>Option key</summary>
      public const string KEY_MaxPoints = "MaxPoints";
      /// <summary>Option key</summary>
      public const string KEY_ReverseChronological = "ReverseChronological";
      /// <summary>Option key</summary>
      public const string KEY_Periodicity = "Periodicity";
      /// <summary>Option key</summary>
      public const string KEY_DisplayNonTradingDays = "DisplayNonTradingDays";
      /// <summary>Option key</summary>
      public const string KEY_NonTradingDayValue = "NonTradingDayValue";
      /// <summary>Option key</summary>
      public const string KEY_Currencies = "Currencies";
      /// <summary>Option key</summary>
      public const string KEY_CalendarCodes = "CalendarCodes";
      /// <summary>Option key</summary>
      public const string KEY_QuoteGPA = "QuoteGPA";
      /// <summary>Option key</summary>
      public const string KEY_DisplayAsYield = "DisplayAsYield";
      /// <summary>Option key</summary>
      public const string KEY_ShowDates = "ShowDates";
      /// <summary>Option key</summary>
      public const string KEY_DateFormat = "DateFormat";
      /// <summary>Option key</summary>
      public const string KEY_InvertedLayout = "InvertedLayout";
      /// <summary>Option key</summary>
      public const string KEY_DPDF = "UseDPDF";
      /// <summary>Option key</summary>
      public const string KEY_CASH_ADJUSTMENT_NORMAL = "CshAdjNormal";
      /// <summary>Option key</summary>
      public const string KEY_CASH_ADJUSTMENT_ABNORMAL = "CshAdjAbnormal";
      /// <summary>Option key</summary>
      public const string KEY_CAPITAL_CHANGES = "CapChg";
      #region intraday specific

      /// <summary>Option Key</summary>
      public const string KEY_ShowConditionCodes = "ShowConditionCodes";
      /// <summary>Option Key (only for bth-bqr)</summary>
      public const string KEY_QRMEquivalent = "QRMEquivalent";
      /// <summary>Option Key (only for bth-bqr)</summary>
      public const string KEY_IntradayRaw = "IntradayRaw";
      /// <summary>Option key</summary>
      public const string KEY_ShowExchangeCode = "ShowExchangeCode";
      /// <summary>Option Key</summary>
      public const string KEY_ShowBrokerCodes = "ShowBrokerCodes";

      #endregion

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataTAHistory() : base(FUNCTION_KEY) {
      }
   }
}
