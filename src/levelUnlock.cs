/*
 * When its object starts, this records a finished level in three ways: it sends a completion
 * progression event to GameAnalytics, stores a flag of 1 under the level's name in PlayerPrefs,
 * and then adds one to a saved completed-level counter. All state lives in PlayerPrefs, so it
 * persists across scenes and sessions and is shared with any code that reads the same keys. The
 * counter step is guarded by a per-level key made of the level number followed by "Done".
 * Replaying a level therefore reports and unlocks again but never counts twice. Which counter key
 * is touched is chosen only by the Inspector value of the level number, through fixed blocks for 1
 * to 40.
 */
using UnityEngine;
using GameAnalyticsSDK;

/// <summary>
/// All the work happens in Start, which Unity calls once for each enabled instance of this
/// component, such as when the scene or object holding it is loaded. There is no Update and no
/// public method, so nothing else drives it.
/// </summary>
public class levelUnlock : MonoBehaviour
{
    

    /// <summary>
    /// Serves as both the GameAnalytics progression name and the PlayerPrefs key set to 1 on
    /// completion. It must match whatever key other code checks to treat the level as unlocked, and
    /// two levels given the same name would share one flag.
    /// </summary>
    public string LvlUnlckdname;
    /// <summary>
    /// Set in the Inspector and read once in Start. Only values 1 to 40 match a block. Any other
    /// value, including the default 0, still sends the analytics event and sets the unlock flag but
    /// changes no counter.
    /// </summary>
    [SerializeField] int LevelNumber;
    /// <summary>
    /// Scratch holders for a single read, increment and write. Each is reloaded from PlayerPrefs
    /// right before use, so values left over from earlier never leak into the saved totals.
    /// </summary>
    int EASYCount, MEDIUMCount, HARDCount;
    
    // Start is called before the first frame update
    void Start()
    {
        // Sent on every Start with no guard, so replaying a finished level reports completion to
        // analytics again, even though its counter below is left alone.
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, LvlUnlckdname);
        // Written before any counter is touched, so the unlock flag is set whatever LevelNumber
        // holds, including values that match no block.
        PlayerPrefs.SetInt(LvlUnlckdname,1);
        // Flushes the preferences set so far, including the unlock flag just written, to
        // persistent storage.
        PlayerPrefs.Save();

        //Easy Counter Script
        if (LevelNumber == 1)
        {
            // GetInt returns 0 for a key that was never set, so on a first completion "1Done" is
            // missing, the test passes and the level is counted. Once the flag is 1, this block is
            // skipped for good. Every separate if below is evaluated, but LevelNumber does not
            // change during Start, so at most one of them can match.
            if (PlayerPrefs.GetInt("1Done") != 1)
            {
                // Example: if three levels were already counted, the key holds 3, becomes 4 here
                // and is written back. On a fresh install the missing key reads as 0 and becomes
                // 1.
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                // Set straight after the counter is written, so the counter and its guard change
                // together. Clearing this key on its own would let the level be counted a second
                // time.
                PlayerPrefs.SetInt("1Done", 1);
            }
        }

        // Same pattern as the block above, with its own Done key. Each level number owns a
        // distinct guard key, and those keys must stay unique for the count-once rule to hold.
        if (LevelNumber == 2)
        {
            if (PlayerPrefs.GetInt("2Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("2Done", 1);
            }
        }

        if (LevelNumber == 3)
        {
            if (PlayerPrefs.GetInt("3Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("3Done", 1);
            }
        }

        if (LevelNumber == 4)
        {
            if (PlayerPrefs.GetInt("4Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("4Done", 1);
            }
        }

        if (LevelNumber == 5)
        {
            if (PlayerPrefs.GetInt("5Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("5Done", 1);
            }
        }

        if (LevelNumber == 6)
        {
            if (PlayerPrefs.GetInt("6Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("6Done", 1);
            }
        }

        if (LevelNumber == 7)
        {
            if (PlayerPrefs.GetInt("7Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("7Done", 1);
            }
        }

        if (LevelNumber == 8)
        {
            if (PlayerPrefs.GetInt("8Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("8Done", 1);
            }
        }

        if (LevelNumber == 9)
        {
            if (PlayerPrefs.GetInt("9Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("9Done", 1);
            }
        }

        if (LevelNumber == 10)
        {
            if (PlayerPrefs.GetInt("10Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("10Done", 1);
            }
        }

        if (LevelNumber == 11)
        {
            if (PlayerPrefs.GetInt("11Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("11Done", 1);
            }
        }

        if (LevelNumber == 12)
        {
            if (PlayerPrefs.GetInt("12Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("12Done", 1);
            }
        }

        if (LevelNumber == 13)
        {
            if (PlayerPrefs.GetInt("13Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("13Done", 1);
            }
        }

        if (LevelNumber == 14)
        {
            if (PlayerPrefs.GetInt("14Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("14Done", 1);
            }
        }

        if (LevelNumber == 15)
        {
            if (PlayerPrefs.GetInt("15Done") != 1)
            {
                EASYCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                EASYCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", EASYCount);
                PlayerPrefs.SetInt("15Done", 1);
            }
        }
        
        //Medium Counter Script
        if (LevelNumber == 16)
        {
            // Each block reads one counter key, increments it, writes it back under the same key,
            // and then sets its own Done flag. Which total a level feeds is therefore decided
            // entirely by the key string written in its block, not by the variable used to hold
            // the value.
            if (PlayerPrefs.GetInt("16Done") != 1)
            {
                MEDIUMCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("16Done", 1);
            }
        }

        if (LevelNumber == 17)
        {
            if (PlayerPrefs.GetInt("17Done") != 1)
            {
                MEDIUMCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("17Done", 1);
            }
        }

        if (LevelNumber == 18)
        {
            if (PlayerPrefs.GetInt("18Done") != 1)
            {
                MEDIUMCount = PlayerPrefs.GetInt("CompletedEASYLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedEASYLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("18Done", 1);
            }
        }

        if (LevelNumber == 19)
        {
            if (PlayerPrefs.GetInt("19Done") != 1)
            {
                // From here the blocks use the CompletedMEDIUMLevelCount key. Example: with 2
                // stored and "19Done" unset, the key becomes 3 and "19Done" becomes 1, and a later
                // replay of level 19 leaves the total at 3.
                MEDIUMCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("19Done", 1);
            }
        }

        if (LevelNumber == 20)
        {
            if (PlayerPrefs.GetInt("20Done") != 1)
            {
                MEDIUMCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("20Done", 1);
            }
        }

        if (LevelNumber == 21)
        {
            if (PlayerPrefs.GetInt("21Done") != 1)
            {
                MEDIUMCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("21Done", 1);
            }
        }

        if (LevelNumber == 22)
        {
            if (PlayerPrefs.GetInt("22Done") != 1)
            {
                MEDIUMCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("22Done", 1);
            }
        }

        if (LevelNumber == 23)
        {
            if (PlayerPrefs.GetInt("23Done") != 1)
            {
                MEDIUMCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("23Done", 1);
            }
        }

        if (LevelNumber == 24)
        {
            if (PlayerPrefs.GetInt("24Done") != 1)
            {
                MEDIUMCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("24Done", 1);
            }
        }

        if (LevelNumber == 25)
        {
            if (PlayerPrefs.GetInt("25Done") != 1)
            {
                MEDIUMCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                MEDIUMCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", MEDIUMCount);
                PlayerPrefs.SetInt("25Done", 1);
            }
        }
        
        //Hard Counter Script
        if (LevelNumber == 26)
        {
            // As in every block, the guard key is tied to the level number. A level adds to a
            // total at most once, whichever counter key its block names.
            if (PlayerPrefs.GetInt("26Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", HARDCount);
                PlayerPrefs.SetInt("26Done", 1);
            }
        }

        if (LevelNumber == 27)
        {
            if (PlayerPrefs.GetInt("27Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", HARDCount);
                PlayerPrefs.SetInt("27Done", 1);
            }
        }

        if (LevelNumber == 28)
        {
            if (PlayerPrefs.GetInt("28Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedMEDIUMLevelCount", HARDCount);
                PlayerPrefs.SetInt("28Done", 1);
            }
        }

        if (LevelNumber == 29)
        {
            if (PlayerPrefs.GetInt("29Done") != 1)
            {
                // From here the blocks use the CompletedHARDLevelCount key. Twelve blocks, 29
                // through 40, name it and each is guarded once, so this component can raise that
                // key by at most 12 in total.
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("29Done", 1);
            }
        }

        if (LevelNumber == 30)
        {
            if (PlayerPrefs.GetInt("30Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("30Done", 1);
            }
        }

        if (LevelNumber == 31)
        {
            if (PlayerPrefs.GetInt("31Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("31Done", 1);
            }
        }

        if (LevelNumber == 32)
        {
            if (PlayerPrefs.GetInt("32Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("32Done", 1);
            }
        }

        if (LevelNumber == 33)
        {
            if (PlayerPrefs.GetInt("33Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("33Done", 1);
            }
        }

        if (LevelNumber == 34)
        {
            if (PlayerPrefs.GetInt("34Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("34Done", 1);
            }
        }

        if (LevelNumber == 35)
        {
            if (PlayerPrefs.GetInt("35Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("35Done", 1);
            }
        }

        if (LevelNumber == 36)
        {
            if (PlayerPrefs.GetInt("36Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("36Done", 1);
            }
        }

        if (LevelNumber == 37)
        {
            if (PlayerPrefs.GetInt("37Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("37Done", 1);
            }
        }

        if (LevelNumber == 38)
        {
            if (PlayerPrefs.GetInt("38Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("38Done", 1);
            }
        }

        if (LevelNumber == 39)
        {
            if (PlayerPrefs.GetInt("39Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("39Done", 1);
            }
        }

        if (LevelNumber == 40)
        {
            // Numbers above 40 match no block. A new level therefore needs its own block with a
            // fresh Done key and the counter key it should feed, or it will only be reported and
            // flagged as unlocked.
            if (PlayerPrefs.GetInt("40Done") != 1)
            {
                HARDCount = PlayerPrefs.GetInt("CompletedHARDLevelCount");
                HARDCount++;
                PlayerPrefs.SetInt("CompletedHARDLevelCount", HARDCount);
                PlayerPrefs.SetInt("40Done", 1);
            }
        }
    }
}
