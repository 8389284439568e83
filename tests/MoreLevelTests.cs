// Levels, part 2: each level built from its own scripts and played to a win that saves what it saves.
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class MoreLevelTests : GameTest
{
    // The exits that keep the bomb count it once while their collider is off; the bomb runs through
    // the trigger for one physics step and back out.
    static void RollThrough(GameObject bomb, Component exit)
    {
        Vector3 from = bomb.transform.position;
        bomb.transform.position = exit.transform.position;
        Host.Run(0.05f);
        // Restoring the start position means the bomb stays inside the trigger for only that short
        // run.
        bomb.transform.position = from;
    }

    [Fact]
    public void Level27IsWonWithThreeStarsAndUnlocksTheNext()
    {
        // The exit sits at x = 5, away from where the bomb drops, so it is reached only through
        // RollThrough.
        Lvl27success exit = Trigger<Lvl27success>(new Vector3(5, 0, 0));
        Lvl27Manager manager = Make<Lvl27Manager>();
        // A 20 s clock with awesome from 15 s left. Reaching the exit about 3 s in leaves roughly
        // 17 s, inside the awesome band.
        manager.delay = 20; manager.realTime = 20;
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<RateLvl27>(); Make<Lvl27Timer>(); Make<Bomb_Count_Display>();
        // LvlUnlckdname is the PlayerPrefs key the unlock is expected to set to 1 on a win,
        // checked below as "Level28".
        manager.won.AddComponent<UnlockLvl27>().LvlUnlckdname = "Level28";
        // The prefab carries the level's own bomb and blast scripts, so this level's scripts are
        // what run on the dropped bomb.
        manager.freeBomb = BombPrefab(typeof(Lvl27Bomb), typeof(Lvl27Blast));
        Play();
        // Three seconds lets the manager drop its bomb, so Live("Bomb1") can find it.
        Host.Run(3f);

        RollThrough(Live("Bomb1"), exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf && manager.rm.awesomePanel.activeSelf);
        // A first win writes three keys: the level's three-star flag, its star count, and the
        // running total. Starting from zero, the total gains all 3.
        Assert.Equal(1, PlayerPrefs.GetInt("27_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("lvl27stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level28"));
        // Exactly one completion event is expected, and one of them names the level it unlocks.
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        Assert.True(Event("AddProgressionEvent(Complete, Level28)"));
        NoExceptions();
    }

    [Fact]
    public void ThePubIsWonWhenBothItsBombsAreOut()
    {
        LVL32_Success exit = Trigger<LVL32_Success>(new Vector3(5, 0, 0));
        LVL32_Managere manager = Make<LVL32_Managere>();
        // The second bomb is set to drop at 2 s at bomb2Pos, 3 units above the first.
        manager.delay = 30; manager.realTime = 30; manager.Second_BombDrop_Time = 2;
        manager.bomb2Pos.position = new Vector3(0, 3, 0);
        manager.rm.awesomeRating = 20; manager.rm.welldoneRating = 10;
        Make<Rate_32>(); Make<LVL32_Timer>(); Make<Bomb_Count_Display>();
        manager.won.AddComponent<UnlockLevel_32>().LvlUnlckdname = "Level33";
        manager.freeBomb = BombPrefab(typeof(L32Bomb), typeof(L32Blast));
        // The second bomb gets its own L32Bomb_Dup script, which is how it is told apart from the
        // first further down.
        manager.freeBombDUP = BombPrefab(typeof(L32Bomb_Dup), typeof(L32Blast));
        // The camera and event system let the tap's raycast reach the guest's collider at x = -20.
        CameraAndEvents();
        Make<PUB_C1>();
        Obj("guest", "human2").AddComponent<BoxCollider>().transform.position = new Vector3(-20, 0, 0);
        Play();
        Host.Run(2f);
        // A tap on a guest holds its flags until half a second after the finger lifts.
        Tap(-20, 0);
        Assert.True(PUB_C1.screentouched);
        Host.Touch(new Vector2(-20, 0), TouchPhase.Ended);
        // 0.6 s after the finger lifts is past the half-second hold, so the flag is expected
        // cleared.
        Host.Run(0.6f);
        Assert.False(PUB_C1.screentouched);
        // One bomb out of two is not a win; the won panel is still off 2 s later.
        RollThrough(Live("Bomb1"), exit);
        Host.Run(2f);
        Assert.False(manager.won.activeSelf);

        // Both bombs carry the "Bomb1" tag, so Single picks the one with the duplicate script and
        // fails if there is not exactly one.
        RollThrough(GameObject.FindGameObjectsWithTag("Bomb1").Single(b => b.GetComponent<L32Bomb_Dup>() != null), exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf && manager.rm.awesomePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("32_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("lvl32stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level33"));
        // Two bombs saved still give one completion event.
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void Easy6IsWonWithThreeStarsAndUnlocksTheNext()
    {
        // Same setup and timing as level 27, with this level's own scripts; only the keys differ.
        Lnew6_Success exit = Trigger<Lnew6_Success>(new Vector3(5, 0, 0));
        Lnew6_Manager manager = Make<Lnew6_Manager>();
        manager.delay = 20; manager.realTime = 20;
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<Lnew6_Rate>(); Make<Lnew6_Timer>(); Make<Bomb_Count_Display>();
        manager.won.AddComponent<Lnew6_Unlock>().LvlUnlckdname = "Lnew7";
        manager.freeBomb = BombPrefab(typeof(Lnew6_Bomb), typeof(Lnew6_Blast));
        Play();
        Host.Run(3f);

        RollThrough(Live("Bomb1"), exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf && manager.rm.awesomePanel.activeSelf);
        // This level's keys use the "Lnew6" prefix rather than the lvl-number pattern of level 27.
        Assert.Equal(1, PlayerPrefs.GetInt("Lnew6_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("Lnew6stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Lnew7"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void Easy7IsWonWithThreeStarsAndUnlocksTheNext()
    {
        Lnew7_Succes exit = Trigger<Lnew7_Succes>(new Vector3(5, 0, 0));
        Lnew7_Manager manager = Make<Lnew7_Manager>();
        manager.delay = 20; manager.realTime = 20;
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<Lnew7_Rate>(); Make<Lnew7_Timer>(); Make<Bomb_Count_Display>();
        manager.won.AddComponent<Lnew7_unlock>().LvlUnlckdname = "Lnew8";
        manager.freeBomb = BombPrefab(typeof(Lnew7_Bomb), typeof(Lnew7_Blast));
        Play();
        Host.Run(3f);

        RollThrough(Live("Bomb1"), exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf && manager.rm.awesomePanel.activeSelf);
        // Same checks as the other easy levels, under the "Lnew7" keys, with "Lnew8" as the
        // unlock.
        Assert.Equal(1, PlayerPrefs.GetInt("Lnew7_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("Lnew7stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Lnew8"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void Easy8IsWonWithThreeStarsAndUnlocksTheNext()
    {
        Lnew8_Success exit = Trigger<Lnew8_Success>(new Vector3(5, 0, 0));
        Lnew8_Manager manager = Make<Lnew8_Manager>();
        manager.delay = 20; manager.realTime = 20;
        manager.rm.awesomeRating = 15; manager.rm.welldoneRating = 8;
        Make<Lnew8_Rate>(); Make<Lnew8_Timer>(); Make<Bomb_Count_Display>();
        manager.won.AddComponent<Lnew8_Unlock>().LvlUnlckdname = "Lnew9";
        manager.freeBomb = BombPrefab(typeof(Lnew8_Bomb), typeof(Lnew8_Blast));
        Play();
        Host.Run(3f);

        RollThrough(Live("Bomb1"), exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf && manager.rm.awesomePanel.activeSelf);
        // Same checks under the "Lnew8" keys, with "Lnew9" as the unlock.
        Assert.Equal(1, PlayerPrefs.GetInt("Lnew8_3stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("Lnew8stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Lnew9"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void TheFunLevelIsWonAndUnlocksTheBonus()
    {
        sucessIndicator exit = Trigger<sucessIndicator>(new Vector3(5, 0, 0));
        FunlvlManager manager = Make<FunlvlManager>();
        // This level has no rating values or rate script, so only the win, the unlock and the
        // event are checked.
        manager.delay = 20;
        Make<timerfun>();
        manager.won.AddComponent<BonusLevelUnlock>().LvlUnlckdname = "Bonus2";
        manager.bomb1 = BombPrefab(typeof(bomb1Fun), typeof(blastFun));
        Play();
        Host.Run(2f);

        MoveBombTo(exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        // After the win the bomb is expected gone, not left in the scene.
        Assert.Null(Live("Bomb1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bonus2"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void Bonus3IsWonAndUnlocksTheNextBonus()
    {
        Bonus3Success exit = Trigger<Bonus3Success>(new Vector3(5, 0, 0));
        Bonus3Manager manager = Make<Bonus3Manager>();
        manager.delay = 20;
        Make<B3timer>();
        // The same BonusLevelUnlock script serves both bonus levels; only the key it saves
        // changes.
        manager.won.AddComponent<BonusLevelUnlock>().LvlUnlckdname = "Bonus4";
        manager.bomb1 = BombPrefab(typeof(B3Bomb), typeof(B3Blast));
        Play();
        Host.Run(2f);

        MoveBombTo(exit);
        Host.Run(1f);

        Assert.True(manager.won.activeSelf);
        Assert.Null(Live("Bomb1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bonus4"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void Lvl24ManagerDropsItsBombPausesAndRetries()
    {
        Make<MoPubDemoGUI>(); Make<ShopManager>();
        Lvl24Manager manager = Make<Lvl24Manager>();
        // A 1 s start delay, so the 1.1 s run is just past the drop.
        manager.bombStartDelay = 1; manager.realTime = 20;
        manager.freeBomb = BombPrefab();
        Play();
        Host.Run(1.1f);
        GameObject first = Live("Bomb1");
        Assert.NotNull(first);

        manager.Pause();
        // In this manager the paused state shows pauseMenuB, and pauseMenu is the one active 3.1 s
        // after Unpause. This is the reverse of Librarymanager below.
        Assert.True(Time.timeScale == 0 && manager.pauseMenuB.activeSelf);
        manager.Unpause();
        Host.Run(3.1f);
        Assert.True(Time.timeScale == 1 && manager.pauseMenu.activeSelf);

        manager.Retry();
        Host.Frames(2);
        Assert.True(first == null && Live("Bomb1") != null);
        // The retry itself is expected to raise Ads_Punish.blastedTimes to 1.
        Assert.Equal(1, Ads_Punish.blastedTimes);
        NoExceptions();
    }

    [Fact]
    public void LibrarymanagerDropsItsBombPausesAndRetries()
    {
        Make<MoPubDemoGUI>(); Make<transparency>(); Make<case_touch>();
        Librarymanager manager = Make<Librarymanager>();
        manager.delay = 20; manager.realTime = 20;
        manager.freeBomb = BombPrefab();
        Play();
        // No start delay is set here; the bomb is expected within two frames.
        Host.Frames(2);
        GameObject first = Live("Bomb1");
        Assert.NotNull(first);

        manager.Pause();
        Assert.True(Time.timeScale == 0 && manager.pauseMenu.activeSelf);
        manager.Unpause();
        Host.Run(3.1f);
        // Here pause shows pauseMenu and the resumed state shows pauseMenuB.
        Assert.True(Time.timeScale == 1 && manager.pauseMenuB.activeSelf);

        manager.retry();
        Host.Frames(2);
        Assert.True(first == null && Live("Bomb1") != null);
        Assert.Equal(1, Ads_Punish.blastedTimes);
        NoExceptions();
    }
}
