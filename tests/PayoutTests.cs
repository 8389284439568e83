// L10 duplex house, L11 level 22, L19 cinema, M8 gift chests: what a win or a chest pays, and when it pays nothing more.
using System;
using System.Threading;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class PayoutTests : GameTest
{
    [Fact]
    public void DuplexHouseWonWithFourBombsSavedPaysItsStarsAndItsWinRetryStartsAgain()
    {
        DuplexHouseManager manager = Make<DuplexHouseManager>();
        manager.delay = 60; manager.realTime = 60;
        // A 60 s clock with awesome from 10 s left and well done from 5 s left.
        manager.rm.awesomeRating = 10; manager.rm.welldoneRating = 5;
        Make<RateDuplex>(); Make<Bomb_Count_Display>();
        manager.won.AddComponent<DuplexLevelUnlock>().LvlUnlckdname = "DuplexUnlocked";
        // Each prefab is named so Save can find its instance by name plus "(Clone)".
        manager.freeBomb = Bomb("b1", typeof(DHbomb1), typeof(DHblast1));
        manager.freeBombDUP = Bomb("b2", typeof(DHbomb2));
        manager.freeBombDUP2 = Bomb("b3", typeof(DHbomb3));
        manager.freeBombDUP3 = Bomb("b4", typeof(DHbomb4));
        // The drop spots are 3 units apart down the y axis, so the bombs do not land on each
        // other.
        manager.bomb2Pos.position = new Vector3(0, -3, 0);
        manager.bomb3Pos.position = new Vector3(0, -6, 0);
        manager.bomb4Pos.position = new Vector3(0, -9, 0);
        // Three exits for four bombs: b4 goes out through exit2 again, so one exit counts more
        // than one bomb.
        DHsuccess1 exit1 = Trigger<DHsuccess1>(new Vector3(5, 0, 0));
        DHsuccess2 exit2 = Trigger<DHsuccess2>(new Vector3(10, 0, 0));
        DHsuccess3 exit3 = Trigger<DHsuccess3>(new Vector3(15, 0, 0));
        Play();

        // The saves fall at about 2, 27, 40 and 45 s. Each saved bomb is parked at its own x, up
        // at y = 50.
        Host.Run(2f);
        Save("b1", exit1, 20);
        Host.Run(25f);
        Save("b2", exit2, 30);
        Host.Run(13f);
        Save("b3", exit3, 40);
        Host.Run(5f);
        Save("b4", exit2, 50);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
        // The duplex house saves its stars under "lvl21Stars".
        Assert.Equal(3, PlayerPrefs.GetInt("lvl21Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("DuplexUnlocked"));

        manager.WINRetryCase();
        Host.Run(0.1f);
        // 0.1 s after WINRetryCase, the win and rating panels are off and only one "Bomb1" object
        // is live. The extra bombs are not dropped again yet.
        Assert.False(manager.won.activeSelf);
        Assert.False(manager.rm.awesomePanel.activeSelf);
        Assert.Single(GameObject.FindGameObjectsWithTag("Bomb1"));
        NoExceptions();
    }

    [Fact]
    public void Level22PaysNoStarsWithFourOfSixBombsSavedAndPaysThemAtSix()
    {
        Level22Manager manager = Make<Level22Manager>();
        manager.delay = 60; manager.realTime = 60;
        manager.rm.awesomeRating = 10; manager.rm.welldoneRating = 5;
        Make<RateLevel22>(); Make<Bomb_Count_Display>();
        manager.won.AddComponent<UnlockLevel22>().LvlUnlckdname = "Level22Unlocked";
        manager.freeBomb = Bomb("b1", typeof(Level22Bmb), typeof(Level22Blast));
        manager.freeBombDUP = Bomb("b2", typeof(Level22DupBmb), typeof(Level22Blast));
        manager.freeBombDUP2 = Bomb("b3", typeof(Level22DupBmb), typeof(Level22Blast));
        manager.freeBombDUP3 = Bomb("b4", typeof(Level22DupBmb), typeof(Level22Blast));
        manager.freeBombDUP4 = Bomb("b5", typeof(Level22DupBmb), typeof(Level22Blast));
        manager.freeBombDUP5 = Bomb("b6", typeof(Level22DupBmb), typeof(Level22Blast));
        Transform[] spots = { manager.bomb2Pos, manager.bomb3Pos, manager.bomb4Pos, manager.bomb5Pos, manager.bomb6Pos };
        for (int i = 0; i < spots.Length; i++)
        {
            // Spots at y = -3, -6, -9, -12 and -15, one per extra bomb.
            spots[i].position = new Vector3(0, -3 * (i + 1), 0);
        }
        Level22Success exit = Trigger<Level22Success>(new Vector3(5, 0, 0));
        Play();

        // The gaps between saves add up to about 2, 8.5, 15, 22, 28.5 and 35 s. The parking x runs
        // 20, 30, up to 70.
        float[] drops = { 2f, 6.5f, 6.5f, 7f, 6.5f, 6.5f };
        for (int i = 0; i < 6; i++)
        {
            Host.Run(drops[i]);
            Save("b" + (i + 1), exit, 20 + 10 * i);
            // After the fourth of six saves, no stars are paid yet; payment waits for all six.
            if (i == 3)
            {
                Assert.Equal(0, PlayerPrefs.GetInt("lvl22Stars"));
                Assert.Equal(0, PlayerPrefs.GetInt("StarCount"));
            }
        }
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("lvl22Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level22Unlocked"));
        NoExceptions();
    }

    [Fact]
    public void CinemaAwesomeWinPaysThreeStarsAndAnAwesomeReplayNothingMore()
    {
        WinCinema();
        Assert.Equal(3, PlayerPrefs.GetInt("lvl31Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("CinemaUnlocked"));

        // Reloading scene 0 clears the level's objects so WinCinema can build them again, while
        // PlayerPrefs keep the first win.
        SceneManager.LoadScene(0);
        Host.Frame();
        WinCinema();
        // A second awesome win leaves both counts at 3, so StarCount does not climb to 6.
        Assert.Equal(3, PlayerPrefs.GetInt("lvl31Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        NoExceptions();
    }

    [Fact]
    public void GiftChestsWorkOnAFirstRunAndPayTwoRikaEachAfterTheirWait()
    {
        (giftManager chest1, gf2 chest2, gf3 chest3) = Chests();
        Assert.True(chest1.GetComponent<Button>().interactable);
        // On a first run nothing is saved, and the chests start open with a balance of 0.
        Assert.Equal(0, PlayerPrefs.GetInt("RikaSaved"));

        chest1.ChestClick(); chest2.ChestClick(); chest3.ChestClick();
        // A chest turns non-interactable once clicked.
        Assert.False(chest3.GetComponent<Button>().interactable);
        // Sleeping 150 ms lets real time pass beyond the chests' 100 ms MsToWait.
        Thread.Sleep(150);
        Host.Frame();
        Assert.True(chest1.GetComponent<Button>().interactable && chest2.GetComponent<Button>().interactable && chest3.GetComponent<Button>().interactable);
        SceneManager.LoadScene(0);
        Host.Frame();
        (chest1, chest2, chest3) = Chests();

        // Three chests × 2 Rika = 6.
        Assert.Equal(6, PlayerPrefs.GetInt("RikaSaved"));
        Assert.Equal("Collected", chest1.ChestTimer.text);
        Assert.Equal("Collected", chest3.ChestTimer.text);
        NoExceptions();
    }

    void WinCinema()
    {
        Make<Lvl31RatingManager>(); Make<BombSpot_follow>();
        Lvl31Manager manager = Make<Lvl31Manager>();
        manager.delay = 60; manager.realTime = 60;
        manager.rm.awesomeRating = 10; manager.rm.welldoneRating = 5;
        Make<RateLvl31>();
        manager.won.AddComponent<UnlockLvl31>().LvlUnlckdname = "CinemaUnlocked";
        manager.freeBomb = BombPrefab(typeof(lvl31Bomb), typeof(lvl31Blast));
        Lvl31Success exit = Trigger<Lvl31Success>(new Vector3(5, 0, 0));
        Play();
        Host.Run(2f);
        MoveBombTo(exit);
        Host.Run(1f);
        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
    }

    (giftManager, gf2, gf3) Chests()
    {
        giftManager chest1 = Make<giftManager>(); gf2 chest2 = Make<gf2>(); gf3 chest3 = Make<gf3>();
        // A 100 ms wait keeps the test short.
        chest1.MsToWait = 100; chest2.MsToWait = 100; chest3.MsToWait = 100;
        chest1.gameObject.AddComponent<Button>(); chest2.gameObject.AddComponent<Button>(); chest3.gameObject.AddComponent<Button>();
        Play();
        Host.Frame();
        return (chest1, chest2, chest3);
    }

    GameObject Bomb(string name, params Type[] scriptTypes)
    {
        GameObject bomb = BombPrefab(scriptTypes);
        bomb.name = name;
        return bomb;
    }

    // Moves the named bomb into the exit for one physics step, then out of the way of the others.
    static void Save(string bomb, Component exit, float parkX)
    {
        // Unity names an instantiated copy after its prefab with "(Clone)" appended, which is why
        // Bomb renames each prefab.
        GameObject saved = GameObject.Find(bomb + "(Clone)");
        saved.transform.position = exit.transform.position;
        Host.Run(0.05f);
        // Parking each bomb high and at its own x keeps it out of every exit and clear of the
        // bombs already saved.
        saved.transform.position = new Vector3(parkX, 50, 0);
    }
}
