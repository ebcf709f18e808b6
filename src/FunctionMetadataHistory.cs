namespace Talrotro.OfficeTools.Function.Metadata {

   /// <summary>
   /// Metadata class for the BDH function.
   /// </summary>
   public class FunctionMetadataHistory : FunctionMetadata {
      /// <summary>
      /// Report name in the embedded configuration. Each KEY_ constant below should equal a Param
      /// key attribute so that standard-key lookups find it. Some of these values repeat in the BTH
      /// class, so changing one here does not change the other.
      /// </summary>
      private const string FUNCTION_KEY = "Talrotro.History";
      /// <summary>The function name.</summary>
      public const string FUNCTION_NAME = "bdh";
      /// <summary>The function name for realtime action as bdh(ticker, fields , "action=subscribe")</summary>
      public const string FUNCTION_NAME_REALTIME = "brb";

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
      /// <summary>Option Key (only for bdh-bqr)</summary>
      public const string KEY_QRMEquivalent = "QRMEquivalent";
      /// <summary>Option Key (only for bdh-bqr)</summary>
      public const string KEY_IntradayRaw = "IntradayRaw";
      /// <summary>Option key</summary>
      public const string KEY_ShowExchangeCode = "ShowExchangeCode";
      /// <summary>Option Key</summary>
      public const string KEY_ShowBrokerCodes = "ShowBrokerCodes";
      /// <summary>Option Key</summary>
      public const string KEY_ShowRPSCodes = "ShowRPSCodes";
      /// <summary>Option Key</summary>
      public const string KEY_ShowRPTParty = "ShowRPTParty";
      /// <summary>Option Key</summary>
      public const string KEY_ShowRPTContra = "ShowRPTContra";
      /// <summary>Option Key</summary>
      public const string KEY_ShowRPTRemuneration = "ShowRPTRemuneration";
      /// <summary>Option Key</summary>
      public const string KEY_ShowRPTAtsIndicator = "ShowRPTAtsIndicator";
      /// <summary>Option key</summary>
      public const string KEY_ShowBICMICCodes = "ShowBICMICCodes";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ShowType = "ShowType";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ShowPrice = "ShowPrice";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ShowSize = "ShowSize";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ShowTradeTime = "ShowTradeTime";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ShowTradeYield = "ShowTradeYield";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ShowActionCodes = "ShowActionCodes";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ShowIndicatorCodes = "ShowIndicatorCodes";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ShowUpfrontPrice = "ShowUpfrontPrice";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ShowSpread = "ShowSpread";
      /// <summary>Option Key (for Futures/Options only)</summary>
      public const string KEY_ScalingFactor = "ScalingFactor";
      #endregion

      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionMetadataHistory() : base(FUNCTION_KEY) {
      }
   }
}
