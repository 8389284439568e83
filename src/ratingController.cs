/*
 * Reads star flags that other code saved in PlayerPrefs and turns on the matching star GameObjects
 * assigned in the Inspector. This happens once, when the component starts. Each level group has
 * three star fields, and each field is paired with one integer key made of a level prefix and a
 * star count, such as "5_2stars". A star is shown only when its key holds exactly 1. Nothing here
 * writes to PlayerPrefs, so the flags must already be saved before Start runs for the stars to
 * appear.
 */
using UnityEngine;

/// <summary>
/// Public GameObject fields are serialized, so each one is filled by dragging a scene object onto
/// it in the Inspector. The Header attributes only group the fields visually in the Inspector and
/// have no effect on which saved key drives which field.
/// </summary>
public class ratingController : MonoBehaviour
{
    [Header("lvl1")]
    public GameObject star3_1;
    public GameObject star2_1;
    public GameObject star1_1;

    [Header("lvl2")]
    public GameObject star3_2;
    public GameObject star2_2;
    public GameObject star1_2;

    [Header("lvl3")]
    public GameObject star3_3;
    public GameObject star2_3;
    public GameObject star1_3;

    [Header("lvl4")]
    public GameObject star3_4;
    public GameObject star2_4;
    public GameObject star1_4;

    [Header("lvl5")]
    public GameObject star3_5;
    public GameObject star2_5;
    public GameObject star1_5;

    [Header("lvl6")]
    public GameObject star3_6;
    public GameObject star2_6;
    public GameObject star1_6;

    [Header("lvl7")]
    public GameObject star3_7;
    public GameObject star2_7;
    public GameObject star1_7;

    [Header("lvl8")]
    public GameObject star3_8;
    public GameObject star2_8;
    public GameObject star1_8;

    [Header("lvl9")]
    public GameObject star3_9;
    public GameObject star2_9;
    public GameObject star1_9;

    [Header("lvl10")]
    public GameObject star3_10;
    public GameObject star2_10;
    public GameObject star1_10;

    [Header("lvl11")]
    public GameObject star3_11;
    public GameObject star2_11;
    public GameObject star1_11;

    [Header("lvl12")]
    public GameObject star3_12;
    public GameObject star2_12;
    public GameObject star1_12;

    [Header("lvl13")]
    public GameObject star3_13;
    public GameObject star2_13;
    public GameObject star1_13;

    [Header("lvl14")]
    public GameObject star3_14;
    public GameObject star2_14;
    public GameObject star1_14;

    [Header("lvl15")]
    public GameObject star3_15;
    public GameObject star2_15;
    public GameObject star1_15;

    [Header("lvl16")]
    public GameObject star3_16;
    public GameObject star2_16;
    public GameObject star1_16;

    /// <summary>
    /// Fields in this group end in _18 and are read from the "18_" keys in Start. The header text
    /// above them in the Inspector reads lvl19, the same as the next group, so the Inspector label
    /// alone does not tell the two groups apart.
    /// </summary>
    [Header("lvl19")]
    public GameObject star3_18;
    public GameObject star2_18;
    public GameObject star1_18;

    [Header("lvl19")]
    public GameObject star3_19;
    public GameObject star2_19;
    public GameObject star1_19;

    [Header("lvl20")]
    public GameObject star3_20;
    public GameObject star2_20;
    public GameObject star1_20;

    [Header("lvl21")]
    public GameObject star3_21;
    public GameObject star2_21;
    public GameObject star1_21;

    [Header("lvl23")]
    public GameObject star3_23;
    public GameObject star2_23;
    public GameObject star1_23;

    [Header("lvl24")]
    public GameObject star3_24;
    public GameObject star2_24;
    public GameObject star1_24;

    /// <summary>
    /// The Newstar fields for 4, 5 and 7 read keys prefixed "New", such as "New4_3stars". These are
    /// separate strings from the plain "4_3stars" keys used by star3_4, so the two sets of objects
    /// show independent ratings.
    /// </summary>
    [Header("Newlvl4")]
    public GameObject Newstar3_4;
    public GameObject Newstar2_4;
    public GameObject Newstar1_4;

    [Header("Newlvl5")]
    public GameObject Newstar3_5;
    public GameObject Newstar2_5;
    public GameObject Newstar1_5;

    [Header("Newlvl7")]
    public GameObject Newstar3_7;
    public GameObject Newstar2_7;
    public GameObject Newstar1_7;

    [Header("Newlvl29")]
    public GameObject Newstar3_29;
    public GameObject Newstar2_29;
    public GameObject Newstar1_29;

    [Header("Newlvl30")]
    public GameObject Newstar3_30;
    public GameObject Newstar2_30;
    public GameObject Newstar1_30;

    [Header("Newlvl31")]
    public GameObject Newstar3_31;
    public GameObject Newstar2_31;
    public GameObject Newstar1_31;

    [Header("Newlvl32")]
    public GameObject Newstar3_32;
    public GameObject Newstar2_32;
    public GameObject Newstar1_32;

    /// <summary>
    /// Each NewEasyLvl group reads keys prefixed "Lnew" followed by the number in its field names.
    /// For example, NewEasyLvl3star1 is turned on by "Lnew3_1stars".
    /// </summary>
    [Header("NewEasyLvl1")]
    public GameObject NewEasyLvl1star3;
    public GameObject NewEasyLvl1star2;
    public GameObject NewEasyLvl1star1;

    [Header("NewEasyLvl2")]
    public GameObject NewEasyLvl2star3;
    public GameObject NewEasyLvl2star2;
    public GameObject NewEasyLvl2star1;

    [Header("NewEasyLvl3")]
    public GameObject NewEasyLvl3star3;
    public GameObject NewEasyLvl3star2;
    public GameObject NewEasyLvl3star1;

    [Header("NewEasyLvl4")]
    public GameObject NewEasyLvl4star3;
    public GameObject NewEasyLvl4star2;
    public GameObject NewEasyLvl4star1;

    [Header("NewEasyLvl5")]
    public GameObject NewEasyLvl5star3;
    public GameObject NewEasyLvl5star2;
    public GameObject NewEasyLvl5star1;

    [Header("NewEasyLvl6")]
    public GameObject NewEasyLvl6star3;
    public GameObject NewEasyLvl6star2;
    public GameObject NewEasyLvl6star1;

    [Header("NewEasyLvl7")]
    public GameObject NewEasyLvl7star3;
    public GameObject NewEasyLvl7star2;
    public GameObject NewEasyLvl7star1;

    [Header("NewEasyLvl8")]
    public GameObject NewEasyLvl8star3;
    public GameObject NewEasyLvl8star2;
    public GameObject NewEasyLvl8star1;



    /// <summary>
    /// Unity calls Start once on an enabled component, before its first frame update. The checks
    /// run top to bottom with no early exit. Each flag is tested on its own, so a saved three-star
    /// flag does not light the one- and two-star objects unless their own keys are also 1. Flags
    /// saved later while this object is alive do not show until the component starts again, for
    /// example after the scene is loaded anew.
    /// </summary>
    private void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a key that has never been set, so a level with no saved
        // result leaves its stars untouched. The test is == 1, so a stored value of 2 or -1 is
        // treated the same as an absent key.
        if (PlayerPrefs.GetInt("1_3stars") == 1)
        {
            // SetActive(true) only turns objects on. Nothing in this method hides a star, so a
            // star object already active in the scene stays visible even when its key is 0. If
            // this field is unassigned when its key is 1, the call throws and Start stops there.
            // Every star checked after that point is then left as the scene set it.
            star3_1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("1_2stars") == 1)
        {
            star2_1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("1_1stars") == 1)
        {
            star1_1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("2_3stars") == 1)
        {
            star3_2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("2_2stars") == 1)
        {
            star2_2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("2_1stars") == 1)
        {
            star1_2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("3_3stars") == 1)
        {
            star3_3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("3_2stars") == 1)
        {
            star2_3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("3_1stars") == 1)
        {
            star1_3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("4_3stars") == 1)
        {
            star3_4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("4_2stars") == 1)
        {
            star2_4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("4_1stars") == 1)
        {
            star1_4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("5_3stars") == 1)
        {
            star3_5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("5_2stars") == 1)
        {
            star2_5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("5_1stars") == 1)
        {
            star1_5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("6_3stars") == 1)
        {
            star3_6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("6_2stars") == 1)
        {
            star2_6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("6_1stars") == 1)
        {
            star1_6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("7_3stars") == 1)
        {
            star3_7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("7_2stars") == 1)
        {
            star2_7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("7_1stars") == 1)
        {
            star1_7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("8_3stars") == 1)
        {
            star3_8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("8_2stars") == 1)
        {
            star2_8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("8_1stars") == 1)
        {
            star1_8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("9_3stars") == 1)
        {
            star3_9.SetActive(true);
        }
        if (PlayerPrefs.GetInt("9_2stars") == 1)
        {
            star2_9.SetActive(true);
        }
        if (PlayerPrefs.GetInt("9_1stars") == 1)
        {
            star1_9.SetActive(true);
        }
        // Two-digit prefixes follow the same pattern. Each key has an underscore right after the
        // number, so "10_3stars" and "1_3stars" are different keys and never set each other's
        // stars.
        if (PlayerPrefs.GetInt("10_3stars") == 1)
        {
            star3_10.SetActive(true);
        }
        if (PlayerPrefs.GetInt("10_2stars") == 1)
        {
            star2_10.SetActive(true);
        }
        if (PlayerPrefs.GetInt("10_1stars") == 1)
        {
            star1_10.SetActive(true);
        }
        if (PlayerPrefs.GetInt("11_3stars") == 1)
        {
            star3_11.SetActive(true);
        }
        if (PlayerPrefs.GetInt("11_2stars") == 1)
        {
            star2_11.SetActive(true);
        }
        if (PlayerPrefs.GetInt("11_1stars") == 1)
        {
            star1_11.SetActive(true);
        }
        if (PlayerPrefs.GetInt("12_3stars") == 1)
        {
            star3_12.SetActive(true);
        }
        if (PlayerPrefs.GetInt("12_2stars") == 1)
        {
            star2_12.SetActive(true);
        }
        if (PlayerPrefs.GetInt("12_1stars") == 1)
        {
            star1_12.SetActive(true);
        }
        if (PlayerPrefs.GetInt("13_3stars") == 1)
        {
            star3_13.SetActive(true);
        }
        if (PlayerPrefs.GetInt("13_2stars") == 1)
        {
            star2_13.SetActive(true);
        }
        if (PlayerPrefs.GetInt("13_1stars") == 1)
        {
            star1_13.SetActive(true);
        }
        if (PlayerPrefs.GetInt("14_3stars") == 1)
        {
            star3_14.SetActive(true);
        }
        if (PlayerPrefs.GetInt("14_2stars") == 1)
        {
            star2_14.SetActive(true);
        }
        if (PlayerPrefs.GetInt("14_1stars") == 1)
        {
            star1_14.SetActive(true);
        }
        if (PlayerPrefs.GetInt("15_3stars") == 1)
        {
            star3_15.SetActive(true);
        }
        if (PlayerPrefs.GetInt("15_2stars") == 1)
        {
            star2_15.SetActive(true);
        }
        if (PlayerPrefs.GetInt("15_1stars") == 1)
        {
            star1_15.SetActive(true);
        }
        if (PlayerPrefs.GetInt("16_3stars") == 1)
        {
            star3_16.SetActive(true);
        }
        if (PlayerPrefs.GetInt("16_2stars") == 1)
        {
            star2_16.SetActive(true);
        }
        if (PlayerPrefs.GetInt("16_1stars") == 1)
        {
            star1_16.SetActive(true);
        }
        // The prefix goes from 16 straight to 18 here, and the star*_18 fields read the "18_"
        // keys. The header text on these fields in the Inspector does not match this number.
        if (PlayerPrefs.GetInt("18_3stars") == 1)
        {
            star3_18.SetActive(true);
        }
        if (PlayerPrefs.GetInt("18_2stars") == 1)
        {
            star2_18.SetActive(true);
        }
        if (PlayerPrefs.GetInt("18_1stars") == 1)
        {
            star1_18.SetActive(true);
        }
        if (PlayerPrefs.GetInt("19_3stars") == 1)
        {
            star3_19.SetActive(true);
        }
        if (PlayerPrefs.GetInt("19_2stars") == 1)
        {
            star2_19.SetActive(true);
        }
        if (PlayerPrefs.GetInt("19_1stars") == 1)
        {
            star1_19.SetActive(true);
        }
        if (PlayerPrefs.GetInt("20_3stars") == 1)
        {
            star3_20.SetActive(true);
        }
        if (PlayerPrefs.GetInt("20_2stars") == 1)
        {
            star2_20.SetActive(true);
        }
        if (PlayerPrefs.GetInt("20_1stars") == 1)
        {
            star1_20.SetActive(true);
        }
        if (PlayerPrefs.GetInt("21_3stars") == 1)
        {
            star3_21.SetActive(true);
        }
        if (PlayerPrefs.GetInt("21_2stars") == 1)
        {
            star2_21.SetActive(true);
        }
        if (PlayerPrefs.GetInt("21_1stars") == 1)
        {
            star1_21.SetActive(true);
        }
        // After the "21_" keys, the next read is "23_", which drives the star*_23 fields.
        if (PlayerPrefs.GetInt("23_3stars") == 1)
        {
            star3_23.SetActive(true);
        }
        if (PlayerPrefs.GetInt("23_2stars") == 1)
        {
            star2_23.SetActive(true);
        }
        if (PlayerPrefs.GetInt("23_1stars") == 1)
        {
            star1_23.SetActive(true);
        }
        // This is the last plain numeric group. The key strings that follow use either a "New" or
        // "Lnew" prefix, or numbers that do not match the field names.
        if (PlayerPrefs.GetInt("24_3stars") == 1)
        {
            star3_24.SetActive(true);
        }
        if (PlayerPrefs.GetInt("24_2stars") == 1)
        {
            star2_24.SetActive(true);
        }
        if (PlayerPrefs.GetInt("24_1stars") == 1)
        {
            star1_24.SetActive(true);
        }
        // "New4_" keys are distinct strings from the "4_" keys read above. Setting "4_3stars"
        // lights star3_4 but not Newstar3_4, and the reverse holds too.
        if (PlayerPrefs.GetInt("New4_3stars") == 1)
        {
            Newstar3_4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("New4_2stars") == 1)
        {
            Newstar2_4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("New4_1stars") == 1)
        {
            Newstar1_4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("New5_3stars") == 1)
        {
            Newstar3_5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("New5_2stars") == 1)
        {
            Newstar2_5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("New5_1stars") == 1)
        {
            Newstar1_5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("New7_3stars") == 1)
        {
            Newstar3_7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("New7_2stars") == 1)
        {
            Newstar2_7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("New7_1stars") == 1)
        {
            Newstar1_7.SetActive(true);
        }
        // The Newstar*_29 objects are driven by the "26_" keys, not "29_" keys. To change which
        // saved value these objects reflect, edit the key string here, because the field name
        // plays no part in the lookup.
        if (PlayerPrefs.GetInt("26_3stars") == 1)
        {
            Newstar3_29.SetActive(true);
        }
        if (PlayerPrefs.GetInt("26_2stars") == 1)
        {
            Newstar2_29.SetActive(true);
        }
        if (PlayerPrefs.GetInt("26_1stars") == 1)
        {
            Newstar1_29.SetActive(true);
        }
        // The Newstar*_30 objects are likewise driven by the "27_" keys. A value stored under a
        // "30_" key has no effect on them.
        if (PlayerPrefs.GetInt("27_3stars") == 1)
        {
            Newstar3_30.SetActive(true);
        }
        if (PlayerPrefs.GetInt("27_2stars") == 1)
        {
            Newstar2_30.SetActive(true);
        }
        if (PlayerPrefs.GetInt("27_1stars") == 1)
        {
            Newstar1_30.SetActive(true);
        }
        // From here the prefix matches the field suffix again: "31_" drives Newstar*_31 and "32_"
        // drives Newstar*_32.
        if (PlayerPrefs.GetInt("31_3stars") == 1)
        {
            Newstar3_31.SetActive(true);
        }
        if (PlayerPrefs.GetInt("31_2stars") == 1)
        {
            Newstar2_31.SetActive(true);
        }
        if (PlayerPrefs.GetInt("31_1stars") == 1)
        {
            Newstar1_31.SetActive(true);
        }
        if (PlayerPrefs.GetInt("32_3stars") == 1)
        {
            Newstar3_32.SetActive(true);
        }
        if (PlayerPrefs.GetInt("32_2stars") == 1)
        {
            Newstar2_32.SetActive(true);
        }
        if (PlayerPrefs.GetInt("32_1stars") == 1)
        {
            Newstar1_32.SetActive(true);
        }
        // The number after Lnew matches the number in the field name, and the number after the
        // underscore picks the star. For example, "Lnew1_2stars" turns on NewEasyLvl1star2.
        if (PlayerPrefs.GetInt("Lnew1_3stars") == 1)
        {
            NewEasyLvl1star3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew1_2stars") == 1)
        {
            NewEasyLvl1star2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew1_1stars") == 1)
        {
            NewEasyLvl1star1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew2_3stars") == 1)
        {
            NewEasyLvl2star3.SetActive(true);
            // Writes a message to the Unity console each time this one star is turned on. No other
            // branch logs anything, so this is the only console trace of Start's work.
            Debug.Log("Got Three");
        }
        if (PlayerPrefs.GetInt("Lnew2_2stars") == 1)
        {
            NewEasyLvl2star2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew2_1stars") == 1)
        {
            NewEasyLvl2star1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew3_3stars") == 1)
        {
            NewEasyLvl3star3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew3_2stars") == 1)
        {
            NewEasyLvl3star2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew3_1stars") == 1)
        {
            NewEasyLvl3star1.SetActive(true);
        }
        // The Lnew groups are read in ascending order, 1 through 8. Each one follows the same
        // three-check pattern as the groups above, with no cross-check between a level's three
        // keys.
        if (PlayerPrefs.GetInt("Lnew4_3stars") == 1)
        {
            NewEasyLvl4star3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew4_2stars") == 1)
        {
            NewEasyLvl4star2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew4_1stars") == 1)
        {
            NewEasyLvl4star1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew5_3stars") == 1)
        {
            NewEasyLvl5star3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew5_2stars") == 1)
        {
            NewEasyLvl5star2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew5_1stars") == 1)
        {
            NewEasyLvl5star1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew6_3stars") == 1)
        {
            NewEasyLvl6star3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew6_2stars") == 1)
        {
            NewEasyLvl6star2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew6_1stars") == 1)
        {
            NewEasyLvl6star1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew7_3stars") == 1)
        {
            NewEasyLvl7star3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew7_2stars") == 1)
        {
            NewEasyLvl7star2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew7_1stars") == 1)
        {
            NewEasyLvl7star1.SetActive(true);
        }
        // This is the last group in the method. After it Start returns without storing anything,
        // because the class holds no state besides the Inspector references. Re-running the checks
        // would require Start to be invoked again by Unity.
        if (PlayerPrefs.GetInt("Lnew8_3stars") == 1)
        {
            NewEasyLvl8star3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew8_2stars") == 1)
        {
            NewEasyLvl8star2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lnew8_1stars") == 1)
        {
            NewEasyLvl8star1.SetActive(true);
        }
    }
}
