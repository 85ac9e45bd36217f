// Stand-in for the GameAnalytics SDK: each event is printed as it would be sent.
namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static void NewDesignEvent(string eventName)
        {
            System.Console.WriteLine("[GameAnalytics] design " + eventName);
        }

        public static void NewErrorEvent(GAErrorSeverity severity, string message)
        {
            System.Console.WriteLine("[GameAnalytics] error " + severity + " " + message);
        }

        /// <summary>
        /// Unlike the SDK, this ignores the receipt and signature.
        /// </summary>
        public static void NewBusinessEventGooglePlay(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature)
        {
            System.Console.WriteLine("[GameAnalytics] business " + currency + " " + amount + " " + itemType + " " + itemId + " " + cartType);
        }
    }
}
