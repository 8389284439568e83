/*
 * Stand-in for the GameAnalytics SDK (an analytics service, not rebuilt; see README). GameAnalytics hands
 * progression events to the project's own GA_Progression (src/GameAnalyticsSDK/Events/GAEvents.cs), which
 * calls GA_Wrapper; the wrapper keeps every event it receives, in order, for the host to read. Nothing is
 * sent anywhere.
 */
using System.Collections.Generic;
using GameAnalyticsSDK.Events;

namespace GameAnalyticsSDK
{
    public enum GAProgressionStatus
    {
        Undefined = 0,
        Start = 1,
        Complete = 2,
        Fail = 3
    }

    public enum GAErrorSeverity
    {
        Undefined = 0,
        Debug = 1,
        Info = 2,
        Warning = 3,
        Error = 4,
        Critical = 5
    }

    public enum GAResourceFlowType
    {
        Undefined = 0,
        Source = 1,
        Sink = 2
    }

    public static class GameAnalytics
    {
        public static bool Initialized { get; private set; }

        /// <summary>
        /// This stub only sets Initialized here; the real SDK's Initialize also reads its settings
        /// and starts the native SDK.
        /// </summary>
        public static void Initialize()
        {
            Initialized = true;
        }

        public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression01)
        {
            GA_Progression.NewEvent(progressionStatus, progression01);
        }
    }
}

namespace GameAnalyticsSDK.Wrapper
{
    // Each event is kept as "Call(argument, …)", its empty trailing parts left out.
    public static class GA_Wrapper
    {
        internal static List<string> events = new List<string>();

        /// <summary>
        /// The real wrapper passes each call to the native SDK; this one only records it as text,
        /// trailing nulls dropped: AddProgressionEvent(Complete, "L1", null, null) is kept as
        /// AddProgressionEvent(Complete, L1).
        /// </summary>
        static void Keep(string call, params object[] args)
        {
            int count = args.Length;
            while (count > 0 && args[count - 1] == null)
            {
                count--;
            }
            string[] parts = new string[count];
            for (int i = 0; i < count; i++)
            {
                parts[i] = args[i] == null ? "" : args[i].ToString();
            }
            events.Add(call + "(" + string.Join(", ", parts) + ")");
        }

        public static void AddBusinessEventWithReceipt(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string store, string signature)
        {
            Keep("AddBusinessEventWithReceipt", currency, amount, itemType, itemId, cartType, receipt, store, signature);
        }

        public static void AddBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType)
        {
            Keep("AddBusinessEvent", currency, amount, itemType, itemId, cartType);
        }

        public static void AddDesignEvent(string eventName, float value)
        {
            Keep("AddDesignEvent", eventName, value);
        }

        public static void AddDesignEvent(string eventName)
        {
            Keep("AddDesignEvent", eventName);
        }

        public static void AddErrorEvent(GAErrorSeverity severity, string message)
        {
            Keep("AddErrorEvent", severity, message);
        }

        public static void AddProgressionEventWithScore(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03, int score)
        {
            Keep("AddProgressionEventWithScore", progressionStatus, progression01, progression02, progression03, score);
        }

        public static void AddProgressionEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03)
        {
            Keep("AddProgressionEvent", progressionStatus, progression01, progression02, progression03);
        }

        public static void AddResourceEvent(GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId)
        {
            Keep("AddResourceEvent", flowType, currency, amount, itemType, itemId);
        }
    }
}
