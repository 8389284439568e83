/*
 * Static wrappers over GA_Wrapper for business, design, error, progression and resource analytics
 * events. Overloads that differ only in optional parts all go through one private method that
 * takes a nullable value or score. A null there selects the wrapper call that has no value.
 * Business, error and resource events pass their arguments through unchanged.
 */
using GameAnalyticsSDK.Wrapper;

namespace GameAnalyticsSDK.Events
{
	public static class GA_Business
	{
		public static void NewEventGooglePlay(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature)
		{
			// The store name is fixed to "google_play", so this method only ever sends Google Play
			// receipts with their signature.
			GA_Wrapper.AddBusinessEventWithReceipt(currency, amount, itemType, itemId, cartType, receipt, "google_play", signature);
		}
        public static void NewEvent(string currency, int amount, string itemType, string itemId, string cartType)
        {
            GA_Wrapper.AddBusinessEvent(currency, amount, itemType, itemId, cartType);
        }
	}

    public static class GA_Design
    {
        public static void NewEvent(string eventName, float eventValue)
        {
            CreateNewEvent(eventName, eventValue);
        }

        public static void NewEvent(string eventName)
        {
            CreateNewEvent(eventName, null);
        }

        /// <summary>
        /// A value of 0 still has HasValue true, so only the overload that takes just a name sends
        /// a design event without a value.
        /// </summary>
        static void CreateNewEvent(string eventName, float? eventValue)
        {
            if (eventValue.HasValue)
                GA_Wrapper.AddDesignEvent(eventName, eventValue.Value);
            else
                GA_Wrapper.AddDesignEvent(eventName);
        }
    }

    public static class GA_Error
    {
        public static void NewEvent(GAErrorSeverity severity, string message)
        {
            CreateNewEvent(severity, message);
        }

        static void CreateNewEvent(GAErrorSeverity severity, string message)
        {
            GA_Wrapper.AddErrorEvent(severity, message);
        }
    }

    public static class GA_Progression
    {
        /// <summary>
        /// Progression levels the caller leaves out are passed on as null.
        /// </summary>
        public static void NewEvent(GAProgressionStatus progressionStatus, string progression01)
        {
            CreateEvent(progressionStatus, progression01, null, null, null);
        }

        public static void NewEvent(GAProgressionStatus progressionStatus, string progression01, string progression02)
        {
            CreateEvent(progressionStatus, progression01, progression02, null, null);
        }

        public static void NewEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03)
        {
            CreateEvent(progressionStatus, progression01, progression02, progression03, null);
        }

        /// <summary>
        /// For example, NewEvent(status, "World1", 50) calls CreateEvent(status, "World1", null,
        /// null, 50), which sends the scored variant.
        /// </summary>
        public static void NewEvent(GAProgressionStatus progressionStatus, string progression01, int score)
        {
            CreateEvent(progressionStatus, progression01, null, null, score);
        }

        public static void NewEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, int score)
        {
            CreateEvent(progressionStatus, progression01, progression02, null, score);
        }

        public static void NewEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03, int score)
        {
            CreateEvent(progressionStatus, progression01, progression02, progression03, score);
        }

        /// <summary>
        /// The nullable score alone decides between the scored and the plain wrapper call; a score
        /// of 0 still counts as present.
        /// </summary>
        static void CreateEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03, int? score)
        {
            if (score.HasValue)
                GA_Wrapper.AddProgressionEventWithScore(progressionStatus, progression01, progression02, progression03, score.Value);
            else
                GA_Wrapper.AddProgressionEvent(progressionStatus, progression01, progression02, progression03);
        }
    }

    public static class GA_Resource
    {
        public static void NewEvent(GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId)
        {
            GA_Wrapper.AddResourceEvent(flowType, currency, amount, itemType, itemId);
        }
    }
}
