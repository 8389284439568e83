/*
 * Stand-ins for the plug-ins that src/ calls and that are not in it (see README): Amplify Color's image
 * effect, the consent SDK's region check, an internet time service, the fire of the particle samples and
 * the post-processing stack's GraphicsUtils. Nothing is drawn and nothing goes over a network.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// An image effect: the blend is kept for the host; nothing is drawn.
public class AmplifyColorEffect : MonoBehaviour
{
    public float BlendAmount;
}

// Whether the machine's region is one where the GDPR applies (the EU and the EEA).
public class CMPGDPRUtils
{
    static readonly HashSet<string> enforced = new HashSet<string>
    {
        "AT", "BE", "BG", "HR", "CY", "CZ", "DK", "EE", "FI", "FR", "DE", "GR", "HU", "IE", "IT", "LV", "LT",
        "LU", "MT", "NL", "PL", "PT", "RO", "SK", "SI", "ES", "SE", "IS", "LI", "NO"
    };

    public static CMPGDPRUtils Instance { get; } = new CMPGDPRUtils();

    public bool checkIsGDPREnforcedCountry()
    {
        return enforced.Contains(RegionInfo.CurrentRegion.TwoLetterISORegionName);
    }
}

// In place of an internet time service, getTime reads the machine's clock.
public class InternetTimeManager
{
    public static InternetTimeManager sharedInstance = new InternetTimeManager();
    DateTime now = DateTime.Now;

    public IEnumerator getTime()
    {
        now = DateTime.Now;
        yield break;
    }

    // The date read last, as ddMMyyyy: one day more is 1,000,000 more.
    public int getCurrentDateNow()
    {
        return now.Day * 1000000 + now.Month * 10000 + now.Year;
    }
}

public class ExtinguishableFire : MonoBehaviour
{
    public void Extinguish()
    {
        foreach (Component c in gameObject.components)
        {
            if (c is ParticleSystem system)
            {
                system.Stop();
            }
        }
    }
}

namespace UnityEngine.PostProcessing
{
    public static class GraphicsUtils
    {
        public static void Destroy(Object obj)
        {
            Object.Destroy(obj);
        }
    }
}
