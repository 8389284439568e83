/*
 * Drives the level-selection screen from PlayerPrefs. Start loads the star and saved counts,
 * writes progress texts against fixed totals and disables the medium and hard Play buttons. Update
 * then checks each frame whether a tier's threshold is met: 40 for medium, 66 for hard, reached by
 * either count alone or by a stored reached flag. When met, it writes that flag back, so the tier
 * stays open on later loads even if counts drop. It also re-enables the button, hides the
 * requirement widgets and shows the play widgets.
 */
using UnityEngine;
using UnityEngine.UI;

public class LEVELSELECTION_Tracker : MonoBehaviour
{

    /// <summary>
    /// Loaded from the "StarCount" key; a missing key reads as 0.
    /// </summary>
    [SerializeField] private int Star_Count;
    /// <summary>
    /// Loaded from "RikaSaved"; a missing key reads as 0.
    /// </summary>
    [SerializeField] private int Rikas_Count;

    [Header("Buttons")]
    public Button Play_Medium;
    public Button Play_Hard;

    [Header("PLAY MEDIUM")]
    public GameObject Play_m;
    public GameObject LevelIMG_m;
    public GameObject LVLcount_m;
    public GameObject COMPLETED_m;

    [Header("PLAY HARD")]
    public GameObject Play_h;
    public GameObject LevelIMG_h;
    public GameObject LVLcount_h;
    public GameObject COMPLETED_h;

    [Header("Medium to OFF")]
    public GameObject Star_m;
    public GameObject OR_m;
    public GameObject Collect_m;
    public GameObject StarCount_m;
    public GameObject Rika_m;
    public GameObject RikaCount_m;
    public GameObject Locked_m;

    [Header("HARD to OFF")]
    public GameObject Star_h;
    public GameObject OR_h;
    public GameObject Collect_h;
    public GameObject StarCount_h;
    public GameObject Rika_h;
    public GameObject RikaCount_h;
    public GameObject Locked_h;

    [Header("Rikas_TEXT")]
    public Text RikaCountText_Medium;
    public Text RikaCountText_Hard;

    [Header("Star_TEXT")]
    public Text StarCountText_Medium;
    public Text StarCountText_Hard;

    [Header("LevelsComplete_TEXT")]
    public Text Levels_Completed_Easy;
    public Text Levels_Completed_Medium;
    public Text Levels_Completed_Hard;
    int EASYCOMPLETED;
    int MEDIUMCOMPLETED;
    int HARDCOMPLETED;

    void Start()
    {
        Star_Count = PlayerPrefs.GetInt("StarCount");
        Rikas_Count = PlayerPrefs.GetInt("RikaSaved");

        // One count is shown against both tier totals; for example 25 gives "25/40" for medium and
        // "25/66" for hard.
        RikaCountText_Medium.text = Rikas_Count + "/40";
        RikaCountText_Hard.text = Rikas_Count + "/66";

        StarCountText_Medium.text = Star_Count + "/40";
        StarCountText_Hard.text = Star_Count + "/66";

        // Only Update turns these back on, once the matching unlock condition holds.
        Play_Medium.enabled = false;
        Play_Hard.enabled = false;

        // Missing keys read as 0, so a fresh profile shows "0/17", "0/9" and "0/11".
        EASYCOMPLETED = PlayerPrefs.GetInt("CompletedEASYLevelCount");
        MEDIUMCOMPLETED = PlayerPrefs.GetInt("CompletedMEDIUMLevelCount");
        HARDCOMPLETED = PlayerPrefs.GetInt("CompletedHARDLevelCount");

        Levels_Completed_Easy.text = EASYCOMPLETED + "/17";
        Levels_Completed_Medium.text = MEDIUMCOMPLETED + "/9";
        Levels_Completed_Hard.text = HARDCOMPLETED + "/11";

    }

    void Update()
    {
        // Either count is enough: 40 stars with 0 Rikas still unlocks medium.
        if (Star_Count >= 40 || Rikas_Count >= 40 || (PlayerPrefs.GetInt("reachedMedium") == 1))
        {
            // Written every frame while the condition holds, which keeps the unlock persisted.
            PlayerPrefs.SetInt("reachedMedium", 1);

            {
                Play_Medium.enabled = true;

                // Hides the "collect stars or Rikas" requirement and lock widgets for medium.
                Star_m.SetActive(false);
                OR_m.SetActive(false);
                Collect_m.SetActive(false);
                StarCount_m.SetActive(false);
                Rika_m.SetActive(false);
                RikaCount_m.SetActive(false);
                Locked_m.SetActive(false);

                // Shows the medium play button, level image, level count and completed texts
                // instead.
                Play_m.SetActive(true);
                LevelIMG_m.SetActive(true);
                LVLcount_m.SetActive(true);
                COMPLETED_m.SetActive(true);

            }
        }

        // Checked independently of medium; since 66 exceeds 40, reaching hard by count also
        // satisfies the medium test above.
        if (Star_Count >= 66 || Rikas_Count >= 66 || (PlayerPrefs.GetInt("reachedHard") == 1))
        {
            PlayerPrefs.SetInt("reachedHard", 1);

            {
                Play_Hard.enabled = true;

                // Hides the hard-tier requirement and lock widgets.
                Star_h.SetActive(false);
                OR_h.SetActive(false);
                Collect_h.SetActive(false);
                StarCount_h.SetActive(false);
                Rika_h.SetActive(false);
                RikaCount_h.SetActive(false);
                Locked_h.SetActive(false);

                // Shows the hard play widgets in their place.
                Play_h.SetActive(true);
                LevelIMG_h.SetActive(true);
                LVLcount_h.SetActive(true);
                COMPLETED_h.SetActive(true);

            }
        }
    }
}
