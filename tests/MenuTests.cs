// Main menu jobs (menu, settings, consent, daily reward): the menu's objects, a player's taps given as the handlers a button calls.
using System;
using System.Globalization;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void TheMainMenuLoadsTheBalanceHidesTheAdOfferAndEscapeGoesBack()
    {
        // The saved balance is seeded before Play so the menu's start-up has a value to load. The
        // check below expects the shared counter rotateCollectible.rikasCollected to hold that
        // same 25.
        PlayerPrefs.SetInt("RikaSaved", 25);
        thisIsmainM main = Make<thisIsmainM>();
        main.mm.enabled = false;
        noads offer = Make<noads>();
        backButtonmm back = Make<backButtonmm>();
        // The settings panel is opened first so that Escape has something to go back from.
        back.settings.SetActive(true);
        Play();
        Host.Frame();
        Assert.Equal(25, rotateCollectible.rikasCollected);
        // No "removeads" key is saved yet, so the ad offer is expected to show.
        Assert.True(offer.gm.activeSelf);

        // The key is saved only after the first frame. The offer hiding on the next frame shows it
        // is checked again on later frames, not just at start-up.
        PlayerPrefs.SetInt("removeads", 1);
        // One Escape press and one frame are expected to close settings and turn off the back
        // handler's own object.
        Host.Key(KeyCode.Escape);
        Host.Frame();

        Assert.False(offer.gm.activeSelf);
        Assert.True(back.mm.activeSelf);
        Assert.False(back.settings.activeSelf);
        Assert.False(back.gameObject.activeSelf);
        NoExceptions();
    }

    [Fact]
    public void MenuMusicIsKeptAcrossSceneLoadsUntilALevelLoads()
    {
        MusicManager music = Add<MusicManager>();
        // A second music object in the current scene, which the kept music manager is expected to
        // switch off within one frame.
        GameObject sceneMusic = Obj("scene music", "newM");
        // Only scene 5 is given a "GameController" object; scene 2 gets none. The music survives
        // scene 2 but not scene 5.
        Host.Scene(5, () => Obj("level", "GameController"));
        Host.Frame();
        Assert.False(sceneMusic.activeSelf);

        SceneManager.LoadScene(2);
        Host.Frame();
        // Unity's overloaded equality reads a destroyed object as null, so this checks the
        // component outlived the load of scene 2.
        Assert.True(music != null);

        SceneManager.LoadScene(5);
        Host.Frame();
        Assert.True(music == null);
        NoExceptions();
    }

    [Fact]
    public void TheRatePromptShowsAfterThreeSecondsAndRateUsOpensTheStorePage()
    {
        RateBombarika rate = Make<RateBombarika>();
        Play();
        // 3.1 s is just past the three-second wait. A time scale of 0 means the prompt pauses the
        // game while it shows.
        Host.Run(3.1f);
        Assert.True(rate.ratePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        rate.RateUs();

        // Assert.Single also fails if RateUs opened more than one URL.
        Assert.StartsWith("market://details?id=", Assert.Single(Host.OpenedUrls));
        Assert.False(rate.ratePanel.activeSelf);
        Assert.True(rate.pausePanel.activeSelf);
        NoExceptions();
    }

    [Fact]
    public void TheVolumeSetInSettingsIsAppliedByTheNextLevel()
    {
        volumeC settings = Make<volumeC>();
        Play();
        Host.Frame();
        // 0.85 is the slider value expected on a first run with no volume saved.
        Assert.Equal(0.85f, settings.volume.value);

        settings.volume.value = 0.4f;
        // Setting the slider value here does not apply it. The test calls vChanged as the slider's
        // change handler would.
        settings.vChanged();
        // Scene 5's builder makes the level's manager and exit and calls Play so their start-up
        // runs in the new scene. The check on AudioListener.volume expects that start-up to apply
        // the saved 0.4.
        Host.Scene(5, () => { Make<L5Manager>(); Make<L5Success>(); Play(); });
        SceneManager.LoadScene(5);
        Host.Frame();

        Assert.Equal(0.4f, PlayerPrefs.GetFloat("masterVolume"));
        Assert.Equal(0.4f, AudioListener.volume);
        NoExceptions();
    }

    [Fact]
    public void ConsentChoicesAreSavedAndThePanelReopensFromSettings()
    {
        gdpr consent = Make<gdpr>();
        consent.gdprPanel.SetActive(true);
        Play();

        consent.No_Relevant_Ads();
        Assert.Equal(1, PlayerPrefs.GetInt("noRelevantAds"));
        Assert.False(consent.gdprPanel.activeSelf);
        Assert.True(consent.mm.activeSelf);

        // Settings is opened first so OpenGDPRpanel can be seen to close it.
        consent.settings.SetActive(true);
        consent.OpenGDPRpanel();
        Assert.True(consent.gdprPanel.activeSelf);
        Assert.False(consent.settings.activeSelf);
        consent.privacyPolicy();
        Assert.EndsWith("privacypolicy.html", Assert.Single(Host.OpenedUrls));

        consent.Yes_Relevant_Ads();
        Assert.Equal(1, PlayerPrefs.GetInt("yesRelevantAds"));
        // A later "yes" is expected to reset the earlier "no" to 0, so the last choice wins.
        Assert.Equal(0, PlayerPrefs.GetInt("noRelevantAds"));
        Assert.False(consent.gdprPanel.activeSelf);
        NoExceptions();
    }

    [Fact]
    public void TheConsentButtonShowsOnlyInTheEU()
    {
        Is_EU eu = Make<Is_EU>();
        Play();
        // The machine's culture is kept and restored in finally, so a failing assertion cannot
        // leave a changed region for later tests on this thread.
        CultureInfo machine = CultureInfo.CurrentCulture;
        try
        {
            // de-DE gives region DE, which is in the EU; en-US gives US, which is not. The change
            // is made after Play, so the button is expected to follow it frame by frame.
            Region(new CultureInfo("de-DE"));
            Host.Frame();
            Assert.True(eu.Button.activeSelf);

            Region(new CultureInfo("en-US"));
            Host.Frame();
            Assert.False(eu.Button.activeSelf);
        }
        finally
        {
            Region(machine);
        }
        NoExceptions();
    }

    [Fact]
    public void FiveDailyClaimsPayThreeRikaEachThenTheChestWaitsAndOpensAgain()
    {
        DailyReward daily = Make<DailyReward>();
        // The button is added before Play so the reward's start-up runs with it already on the
        // object.
        daily.gameObject.AddComponent<Button>();
        Play();
        Host.Frames(2);

        // Each of the five claims needs the chest interactable and gets its own frame to settle.
        for (int claim = 0; claim < 5; claim++)
        {
            Assert.True(daily.Chestbutton.IsInteractable());
            daily.DailyAdButton();
            Host.Frame();
        }
        Host.Frame();

        // 5 claims × 3 Rika = 15.
        Assert.Equal(15, PlayerPrefs.GetInt("RikaSaved"));
        Assert.Equal("0/5", daily.count.text);
        Assert.False(daily.Chestbutton.IsInteractable());
        Assert.True(daily.textBG.activeSelf);
        // After the fifth claim the chest waits roughly ten minutes. The minutes shown may read 10
        // or 09 depending on how the remainder falls.
        Assert.Matches("^0h (09|10)m", daily.ChestTimer.text);

        // "Save" holds the last claim time as DateTime ticks in a string. Moving it 11 minutes
        // back puts it past the wait.
        PlayerPrefs.SetString("Save", (DateTime.Now.Ticks - TimeSpan.FromMinutes(11).Ticks).ToString());
        // Reloading the scene and building a fresh DailyReward makes its start-up read the shifted
        // timestamp.
        SceneManager.LoadScene(0);
        Host.Frame();
        DailyReward again = Make<DailyReward>();
        again.gameObject.AddComponent<Button>();
        Play();
        Host.Frames(2);
        Assert.True(again.Chestbutton.IsInteractable());
        Assert.Equal("Ready", again.ChestTimer.text);
        NoExceptions();
    }

    // The machine's region, as the consent SDK reads it.
    static void Region(CultureInfo culture)
    {
        CultureInfo.CurrentCulture = culture;
        // RegionInfo.CurrentRegion is cached. ClearCachedData drops that cache, so the new
        // culture's region is read fresh.
        culture.ClearCachedData();
    }
}
