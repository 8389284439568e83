// Level jobs: each level played to a win through its own scripts, every bomb saved through its exit.
using System;
using StandIn;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void TwoBombsLevelWonWithBothBombsSavedPaysItsStarsAfterAVisitToTheLibrary()
    {
        // rate16 wakes in a first scene, and the load then destroys it. Wire's null check on the
        // shared script makes a new one for any later reference instead of using the destroyed
        // one.
        Make<rate16>();
        Play();
        Host.Frame();
        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
        Host.Frame();
        CameraAndEvents();
        lvl9 manager = Make<lvl9>();
        // A 20 s countdown, with the second bomb dropped 2 s after the first at (3, 0, 0).
        manager.delay = 20; manager.realTime = 20; manager.secondBmbdropTime = 2;
        manager.bomb2Pos.position = new Vector3(3, 0, 0);
        // Both rating scripts on the manager are switched off. The win is still expected to show
        // rm's awesome panel, whose thresholds are set here, with rate11 made alongside.
        manager.rm.enabled = false; manager.rl.enabled = false;
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<rate11>(); Make<Bomb_Count_Display>(); Make<case_touch>();
        // wi3 switches off a SphereCollider, so these bombs carry a sphere instead of a box.
        manager.freeBomb = SphereBomb(typeof(bomb1lvl9), typeof(lvl9Blast));
        manager.freeBombDUP = SphereBomb(typeof(bomb1lvl9), typeof(lvl9Blast));
        caseChecklvl9 inCase = Trigger<caseChecklvl9>(new Vector3(6, 0, 0));
        wi3 exit = Trigger<wi3>(new Vector3(9, 0, 0));
        Play();
        // 3 s covers both drops, the second coming 2 s after the first. Then one bomb is rolled
        // through the case and the other through the exit.
        Host.Run(3f);

        GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
        Save(bombs[0], inCase);
        Save(bombs[1], exit);
        Host.Run(1f);

        // Saving about 3 s in leaves about 17 s, which is awesome. Expects 11_3stars, lvl12Stars
        // at 3 and a StarCount of 3.
        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("11_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("lvl12Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void LibraryWonWithBothBombsSavedPaysItsStarsThroughItsOwnRatingAndALowerReplayKeepsThem()
    {
        CameraAndEvents();
        lvl9 manager = Make<lvl9>();
        Make<rate16>();
        manager.delay = 20; manager.realTime = 20; manager.secondBmbdropTime = 2;
        manager.bomb2Pos.position = new Vector3(3, 0, 0);
        manager.rm.enabled = false; manager.rl.enabled = false;
        // Here rl is the rating read by the assertions, so its thresholds are set even though it
        // is switched off. rate16 is made alongside.
        manager.rl.awesomeRating = 15; manager.rl.welldoneRating = 8;
        Make<Bomb_Count_Display>();
        manager.freeBomb = SphereBomb(typeof(bomb1lvl9), typeof(lvl9Blast));
        manager.freeBombDUP = SphereBomb(typeof(bomb1lvl9), typeof(lvl9Blast));
        // Both exits are wi3, one at x = 6 and one at x = 9.
        wi3 exit1 = Trigger<wi3>(new Vector3(6, 0, 0));
        wi3 exit2 = Trigger<wi3>(new Vector3(9, 0, 0));
        Play();
        Host.Run(3f);

        GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
        Save(bombs[0], exit1);
        Save(bombs[1], exit2);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rl.awesomePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("16_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("lvl17Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));

        // The replay is saved about 7 s after the retry, leaving less than 15 s but at least 8, so
        // well done. The earlier 3 stars stay, 16_2stars stays 0 and StarCount does not grow.
        manager.WINretryLib();
        Host.Run(7f);
        bombs = GameObject.FindGameObjectsWithTag("Bomb1");
        Save(bombs[0], exit1);
        Save(bombs[1], exit2);
        Host.Run(1f);

        Assert.True(manager.rl.welldonePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("16_3stars"));
        Assert.Equal(0, PlayerPrefs.GetInt("16_2stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        NoExceptions();
    }

    [Fact]
    public void HospitalWonPaysItsStarsAndAWinRetryPaysOnlyTheBetterReplay()
    {
        CameraAndEvents();
        L24Manager manager = Make<L24Manager>();
        manager.delay = 20; manager.realTime = 20;
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<RateLvl24>(); Make<Bomb_Count_Display>();
        manager.freeBomb = BombPrefab(typeof(Lvl24Bomb), typeof(Lvl24Blast));
        Lvl24Success exit = Trigger<Lvl24Success>(new Vector3(5, 0, 0));
        Play();
        // Saving after 15 s of a 20 s countdown leaves under 5 s, below the 8 s well-done mark. So
        // the nice panel shows and 1 star is paid.
        Host.Run(15f);
        MoveBombTo(exit);
        Host.Run(1f);
        Assert.True(manager.rm.nicePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("lvl23Stars"));
        Assert.Equal(1, PlayerPrefs.GetInt("StarCount"));

        // The win retry is expected to drop a new bomb within 2 s, clear both rating panels and
        // keep StarCount at 1.
        manager.WINretry();
        Host.Run(2f);
        Assert.NotNull(Live("Bomb1"));
        Assert.False(manager.rm.awesomePanel.activeSelf || manager.rm.nicePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("StarCount"));

        // Saved about 2 s in, the replay leaves about 18 s, which is awesome. lvl23Stars rises
        // from 1 to 3 and StarCount from 1 to 3, paying only the 2 new stars. Complete has now
        // been sent once for each win.
        MoveBombTo(exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
        Assert.False(manager.rm.nicePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("23_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("lvl23Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(2, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void SchoolWonWithBothBombsSavedPaysItsStars()
    {
        CameraAndEvents();
        Level23Manager manager = Make<Level23Manager>();
        manager.delay = 20; manager.realTime = 20;
        manager.bomb2Pos.position = new Vector3(3, 0, 0);
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<RateLvl23>(); Make<Bomb_Count_Display>();
        manager.freeBomb = BombPrefab(typeof(L23Bomb1), typeof(L23Blast));
        manager.freeBombDUP = BombPrefab(typeof(L23Bomb2), typeof(L23Blast));
        L23Success exit1 = Trigger<L23Success>(new Vector3(6, 0, 0));
        Lvl23Success exit2 = Trigger<Lvl23Success>(new Vector3(9, 0, 0));
        Play();
        Host.Run(2f);
        // The second bomb is dropped by calling Bomb2 here, 2 s in, and is left 1 s to land.
        manager.Bomb2();
        Host.Run(1f);

        GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
        // Each bomb is rolled through its own exit: L23Success at x = 6, Lvl23Success at x = 9.
        Save(bombs[0], exit1);
        Save(bombs[1], exit2);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("24_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("lvl24Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void New5WonWithTheBombSavedPaysItsStars()
    {
        CameraAndEvents();
        L5Manager manager = Make<L5Manager>();
        manager.delay = 20; manager.realTime = 20;
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<RateL5>(); Make<Bomb_Count_Display>();
        manager.freeBomb = BombPrefab(typeof(L5Bomb), typeof(L5Blast));
        L5Success exit = Trigger<L5Success>(new Vector3(5, 0, 0));
        Play();
        Host.Run(2f);

        // About 2 s into a 20 s countdown, leaving about 18 s, so awesome.
        MoveBombTo(exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("New5_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("Newlvl5stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void New5PausesItselfWhenSentToTheBackgroundButNotAfterItsBlast()
    {
        CameraAndEvents();
        // Made first, so the manager's references of these types are wired to them.
        Make<ShopManager>(); Make<L5Success>();
        L5Manager manager = Make<L5Manager>();
        manager.gameObject.AddComponent<AudioSource>();
        // A 3 s countdown, so the blast falls well within the 8 s run after Unpause.
        manager.delay = 3; manager.realTime = 3;
        Make<RateL5>(); Make<Bomb_Count_Display>();
        manager.freeBomb = BombPrefab(typeof(L5Bomb), typeof(L5Blast));
        Play();
        Host.Run(2f);

        // Pausing the host 2 s in, before the blast, is expected to show the pause menu and stop
        // time.
        Host.ApplicationPause(true);
        Assert.True(manager.pauseMenu.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        manager.Unpause();
        Host.Run(8f);
        Assert.True(L5Blast.hasExploded && manager.GOver.activeSelf);
        // After the blast the pause is expected to leave game over alone, keep the pause menu
        // hidden and leave time at full speed. By then Fail has been sent once.
        Host.ApplicationPause(true);
        Assert.True(manager.GOver.activeSelf && !manager.pauseMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, Events("AddProgressionEvent(Fail)"));

        // A continue with no save lets the 3 s countdown run out again within 8 s, so a second
        // Fail is sent.
        manager.startAfterGOver();
        Host.Run(8f);
        Assert.Equal(2, Events("AddProgressionEvent(Fail)"));
        NoExceptions();
    }

    [Fact]
    public void New7WonWithTheBombSavedPaysItsStars()
    {
        CameraAndEvents();
        L6Manager manager = Make<L6Manager>();
        manager.delay = 20; manager.realTime = 20;
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<RateL6>(); Make<Bomb_Count_Display>();
        manager.freeBomb = BombPrefab(typeof(L6Bomb), typeof(L6Blast));
        L6success exit = Trigger<L6success>(new Vector3(5, 0, 0));
        Play();
        Host.Run(2f);

        // About 2 s into a 20 s countdown, leaving about 18 s, so awesome.
        MoveBombTo(exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("New7_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("Newlvl7stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void ArcadeWonWithBothBombsSavedPaysItsStars()
    {
        CameraAndEvents();
        Lvl26Manager manager = Make<Lvl26Manager>();
        // A 30 s countdown, so even after 9 s of drops the save leaves about 21 s, which is
        // awesome.
        manager.delay = 30; manager.realTime = 30;
        manager.bomb2Pos.position = new Vector3(3, 0, 0);
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<RateLvl26>(); Make<Bomb_Count_Display>();
        manager.freeBomb = BombPrefab(typeof(lvl26Bomb), typeof(lvl26Blast));
        manager.freeBombDUP = BombPrefab(typeof(Lvl26dupBmb), typeof(lvl26Blast));
        Lvl26Success1 exit1 = Trigger<Lvl26Success1>(new Vector3(6, 0, 0));
        Lvl26Success2 exit2 = Trigger<Lvl26Success2>(new Vector3(9, 0, 0));
        Play();
        Host.Run(9f);                // the second bomb drops 6.5 s after the first

        GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
        Save(bombs[0], exit1);
        Save(bombs[1], exit2);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("26_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("lvl26Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void CrimeWonWithItsBombAndTheIceBombSavedPaysItsStars()
    {
        CameraAndEvents();
        sucessIndicator2 exit2 = Trigger<sucessIndicator2>(new Vector3(9, 0, 0));
        sucessIndicatorlvl10 exit1 = Trigger<sucessIndicatorlvl10>(new Vector3(6, 0, 0));
        exit1.win2 = exit2.GetComponent<BoxCollider>();
        lvl10 manager = Make<lvl10>();
        manager.delay = 30; manager.realTime = 30;
        // rm is switched off and rc carries the thresholds, so the win is expected on rc's panel
        // through rate15.
        manager.rm.enabled = false;
        manager.rc.awesomeRating = 15; manager.rc.welldoneRating = 8;
        Make<rate15>(); Make<Bomb_Count_Display>();
        manager.freeBomb = BombPrefab(typeof(bomb1lvl10), typeof(blastlvl10));
        level2Ice ice = Make<level2Ice>();
        ice.bomb1 = BombPrefab(typeof(bomb1Ice), typeof(blastIce));
        ice.bomb1Pos.position = new Vector3(3, 0, 0);
        Play();
        Host.Run(3.5f);              // the level's bomb drops at 1.5 s, the ice bomb at 3 s

        GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
        // The level's bomb goes through the first exit now; the ice bomb waits for the second exit
        // to open.
        Save(bombs[0], exit1);
        Host.Run(4f);                // the second exit opens 4 s after the first bomb
        Save(bombs[1], exit2);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rc.awesomePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("15_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("lvl16Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    // The two-bomb level's exit (wi3) turns off the bomb's SphereCollider: its bombs carry a sphere.
    GameObject SphereBomb(params Type[] scripts)
    {
        // Built as BombPrefab is, with a SphereCollider in place of the box.
        GameObject bomb = Host.Prefab(Obj("bomb", "Bomb1"));
        bomb.AddComponent<Rigidbody>();
        bomb.AddComponent<SphereCollider>();
        foreach (Type type in scripts)
        {
            Wire(bomb.AddComponent(type));
        }
        return bomb;
    }

    // Rolls the bomb through the exit and, unless the exit took it, back out to where it was.
    static void Save(GameObject bomb, Component exit)
    {
        // Remembers where the bomb was, so a bomb the exit leaves in play can be put back.
        Vector3 from = bomb.transform.position;
        bomb.transform.position = exit.transform.position;
        Host.Run(0.05f);
        // Unity's bool test on an object is false once it is destroyed. A bomb the exit removed is
        // therefore not moved again.
        if (bomb)
        {
            bomb.transform.position = from;
            Host.Run(0.05f);
        }
    }
}
