/*
 * Stand-ins for the engine's service APIs (part of the plain engine stand-in, see README): Social (sign-in
 * and achievements, no platform behind it) and Unity Ads' initialisation. They keep what they are given
 * for the host; nothing goes over a network.
 */
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
    }

    internal class LocalUser : ILocalUser
    {
        internal bool signedIn;

        public bool authenticated { get { return signedIn; } }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        internal static LocalUser user = new LocalUser();
        internal static List<(string, double)> reports = new List<(string, double)>();

        public static ILocalUser localUser { get { return user; } }

        // No platform is behind it: the report is kept for the host and the callback told it went through.
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reports.Add((achievementID, progress));
            if (callback != null)
            {
                callback(true);
            }
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static string gameId { get; private set; }
        public static bool testMode { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            Advertisement.gameId = gameId;
            Advertisement.testMode = testMode;
        }
    }
}

// Namespaces that src/ only names in `using` directives; each needs a type to exist.
namespace UnityEngine.Monetization { internal static class StandInNamespace { } }
namespace UnityEngine.Analytics { internal static class StandInNamespace { } }
namespace UnityEngine.SocialPlatforms.GameCenter { internal static class StandInNamespace { } }
namespace UnityEngine.SocialPlatforms.Impl { internal static class StandInNamespace { } }
namespace GooglePlayGames { internal static class StandInNamespace { } }
namespace GooglePlayGames.BasicApi { internal static class StandInNamespace { } }
namespace Lean.Localization { internal static class StandInNamespace { } }
namespace DarkTonic.MasterAudio { internal static class StandInNamespace { } }
