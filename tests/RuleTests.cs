// The rules the levels rest on, shown on one level ("new 7", L6Manager) through its own scripts.
using StandIn;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
    /// <summary>
    /// Set by Level so tests can move the bomb into the exit.
    /// </summary>
    L6success exit;

    // The level with a 20 s bomb (awesome from 15 s left, well done from 8 s), its exit at (5, 0, 0).
    L6Manager Level(int seconds = 20)
    {
        Make<ShopManager>(); Make<transparency>();
        exit = Trigger<L6success>(new Vector3(5, 0, 0));
        L6Manager manager = Make<L6Manager>();
        manager.gameObject.AddComponent<AudioSource>();
        manager.delay = seconds; manager.realTime = seconds;
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        // The scene numbers that the NextLevel and Mainmenu checks expect to be loaded.
        manager.LeveltoLoad = 9; manager.mainmenuScene = 1;
        Make<RateL6>(); Make<L6Timer>(); Make<Bomb_Count_Display>();
        manager.freeBomb = BombPrefab(typeof(L6Bomb), typeof(L6Blast));
        return manager;
    }

    [Fact]
    public void TheCountdownRunningOutExplodesTheBombAndStartAfterGOverDropsANewOne()
    {
        L6Manager manager = Level(3);
        Play();
        // 5.5 s is well past the 3 s clock, leaving time for the blast and the game-over panel.
        Host.Run(5.5f);

        Assert.Null(Live("Bomb1"));
        Assert.True(L6Blast.hasExploded && manager.GOver.activeSelf);
        Assert.Equal(1, Events("AddProgressionEvent(Fail)"));

        manager.startAfterGOver();
        Host.Frames(2);
        Assert.NotNull(Live("Bomb1"));
        Assert.False(L6Blast.hasExploded || manager.GOver.activeSelf);
        // startAfterGOver is expected to reset the shared countdown to the level's full 3 s.
        Assert.Equal(3f, L6Manager.countdown);
        NoExceptions();
    }

    [Fact]
    public void PauseFreezesTheCountdownAndUnpauseResumesItAfterTheReadyWait()
    {
        L6Manager manager = Level();
        Play();
        Host.Run(2f);

        manager.Pause();
        float left = L6Manager.countdown;
        Host.Run(2f);
        Assert.True(manager.pauseMenu.activeSelf);
        // The countdown must not move during 2 s of pause.
        Assert.Equal(left, L6Manager.countdown);

        manager.Unpause();
        // A ready wait of about 3 s follows Unpause, with the countdown still frozen.
        Host.Run(2.9f);
        Assert.True(manager.Ready.activeSelf && !manager.pauseMenu.activeSelf);
        Assert.Equal(left, L6Manager.countdown);
        Host.Run(1.1f);
        Assert.False(manager.Ready.activeSelf);
        // Of 4.0 s run since Unpause, about 3 s are the ready wait, so the countdown drops by
        // about 1 s. The range allows 0.9 to 1.1.
        Assert.InRange(L6Manager.countdown, left - 1.1f, left - 0.9f);
        NoExceptions();
    }

    [Fact]
    public void RetryDropsAFreshBombWithAFullCountdown()
    {
        L6Manager manager = Level();
        Play();
        Host.Run(3f);
        GameObject first = Live("Bomb1");

        manager.retry();
        Host.Frames(2);

        Assert.True(first == null && Live("Bomb1") != null);
        // Retry is expected to restore the full 20 s.
        Assert.Equal(20f, L6Manager.countdown);
        Assert.Equal(1, Ads_Punish.blastedTimes);
        NoExceptions();
    }

    [Fact]
    public void NextLevelLoadsLeveltoLoadBehindTheLoadingBar()
    {
        L6Manager manager = Level();
        Play();
        Host.Run(2f);
        MoveBombTo(exit);
        Host.Run(1f);

        manager.NextLevel();
        Host.Frame();
        Assert.True(manager.loadingBar.activeSelf);
        // NextLevel shows the loading bar first and loads nothing on that frame; scene 9 follows
        // within 1.1 s.
        Assert.Empty(Host.SceneLoads);
        Host.Run(1.1f);
        Assert.Equal(new[] { 9 }, Host.SceneLoads);
        NoExceptions();
    }

    [Fact]
    public void MainmenuFromThePauseMenuStartsTimeAndLoadsTheMenu()
    {
        L6Manager manager = Level();
        Play();
        Host.Run(2f);
        manager.Pause();

        manager.Mainmenu();
        Host.Run(1.1f);

        // Mainmenu from the paused state is expected to set the time scale back to 1 and load
        // scene 1.
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(new[] { 1 }, Host.SceneLoads);
        NoExceptions();
    }

    // Well done (2 stars), then awesome pays the one star more, then nice pays nothing and keeps the best.
    [Fact]
    public void TheRatingBandFollowsTheTimeLeftAndAReplayPaysOnlyTheDifference()
    {
        L6Manager manager = Level();
        Play();
        Host.Run(9f);
        MoveBombTo(exit);
        Host.Run(1f);
        // 9 s in leaves about 11 s, between 8 and 15, so the result is well done and 2 stars.
        Assert.True(manager.won.activeSelf && manager.rm.welldonePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("New7_2stars"));
        Assert.Equal(2, PlayerPrefs.GetInt("Newlvl7stars"));
        Assert.Equal(2, PlayerPrefs.GetInt("StarCount"));

        manager.WINretry();
        Host.Run(2f);
        MoveBombTo(exit);
        Host.Run(1f);
        Assert.True(manager.rm.awesomePanel.activeSelf && !manager.rm.welldonePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("New7_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("Newlvl7stars"));
        // 2 s in leaves about 18 s, which is awesome. The level's stars rise from 2 to 3 and
        // StarCount gains only that 1.
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));

        manager.WINretry();
        Host.Run(15f);
        MoveBombTo(exit);
        Host.Run(1f);
        // 15 s in leaves about 5 s, below 8, so the result is nice. The saved best of 3 and
        // StarCount stay as they were.
        Assert.True(manager.rm.nicePanel.activeSelf && !manager.rm.awesomePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("New7_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("Newlvl7stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        NoExceptions();
    }

    [Fact]
    public void ABombInTheRedZoneIsDetectedAndStopsTheCountdown()
    {
        L6Manager manager = Level();
        L24RedZone1 zone = Trigger<L24RedZone1>(new Vector3(-5, 0, 0));
        Play();
        Host.Run(2f);

        MoveBombTo(zone);
        float left = L6Manager.countdown;
        Host.Run(1.1f);

        Assert.True(manager.Detected.activeSelf && manager.touchDisabler.activeSelf && !manager.GOver.activeSelf);
        // In the red zone the countdown is expected to stop at its value on entry, and game over
        // is not shown.
        Assert.Equal(left, L6Manager.countdown);
        Assert.Equal(1, Events("AddProgressionEvent(Fail)"));
        NoExceptions();
    }

    // Third eye: bought for 20, used (hidden pieces shown, time frozen), closed (blend 0.3, time back).
    [Fact]
    public void PowerUpsAreBoughtWithRikaAndTooLittleIsRefused()
    {
        PlayerPrefs.SetInt("RikaSaved", 35);
        L6Manager manager = Level();
        L6powerManager power = Make<L6powerManager>();
        power.MainCam = CameraAndEvents().gameObject;
        GameObject hidden = Obj("hidden piece");
        hidden.SetActive(false);
        power.gameElements = new[] { hidden };
        Play();
        Host.Run(2f);

        power.BuyTIMO();
        // BuyTIMO adds 5 s to realTime (20 → 25). With the third eye at 20, TIMO costs 15, and 35
        // - 15 - 20 = 0.
        Assert.Equal(25, manager.realTime);
        power.BuyTHIRDEYE();
        Assert.Equal(0, PlayerPrefs.GetInt("RikaSaved"));
        Assert.Equal(35, PlayerPrefs.GetInt("RikaSpent"));
        // The bought third eye is counted under "TimoSaved", which activating it uses up.
        Assert.Equal(1, PlayerPrefs.GetInt("TimoSaved"));
        power.BuyTIMO();
        // With 0 Rika the purchase is refused: PFailed shows and realTime stays 25.
        Assert.True(power.PFailed.activeSelf);
        Assert.Equal(25, manager.realTime);

        power.ActivateThirdEye();
        Assert.True(hidden.activeSelf && Time.timeScale == 0);
        Assert.Equal(0, PlayerPrefs.GetInt("TimoSaved"));
        power.DeActivateThirdEye();
        Host.Run(0.6f);
        Assert.Equal(0.3f, power.am1.BlendAmount);
        Assert.Equal(1f, Time.timeScale);

        manager.retry();
        Host.Frames(2);
        // The bought time carries into the retry, whose countdown starts at 25.
        Assert.Equal(25f, L6Manager.countdown);
        NoExceptions();
    }
}
