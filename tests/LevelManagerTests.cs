// The managers of the classic, supermarket, modern house, last, three-bomb and ice levels: each level played
// to a blast when the countdown runs out, continued after game over, and won, which its rating manager rates.
using System;
using StandIn;
using UnityEngine;
using Xunit;

public class LevelManagerTests : GameTest
{
    // A manager of one level with its rating manager (awesome from 15 s left), level flag and the unlock
    // script asleep on the won panel. The rating manager is the manager's rm.
    dynamic Level<TManager, TRate>(Type unlock, int delay = 20) where TManager : Component where TRate : Component
    {
        // dynamic lets one helper set the same-named fields of managers that share no type. The
        // rating manager behind rm is wired into place by Make before its thresholds are set here.
        dynamic manager = Make<TManager>();
        manager.realTime = delay;
        // With a 20 s countdown, saving the bomb with 15 s or more left rates awesome, and with 8
        // s or more rates well done.
        manager.rm.awesomeRating = 15;
        manager.rm.welldoneRating = 8;
        // TRate is made after the manager, so any reference it holds to the manager's type reuses
        // this manager. The unlock script is added to the won blank while that object is inactive,
        // so it does not wake until the win shows won.
        Make<TRate>();
        ((GameObject)manager.won).AddComponent(unlock);
        ((dynamic)((GameObject)manager.won).GetComponent(unlock)).LvlUnlckdname = "Unlocked";
        return manager;
    }

    // The countdown (from delay once the bomb lands) runs out: the bomb blasts, game over shows, Fail is sent.
    static void Blast(GameObject gameOver, int delay, Func<float> countdown, Func<bool> exploded)
    {
        // Fails are counted relative to the start, so the helper also fits a second life: in the
        // last-level test the second call starts from 1 and expects 2.
        int fails = Events("AddProgressionEvent(Fail)");
        Host.Run(3f);
        // After 3 s the countdown must have begun once the bomb landed, and must have moved. With
        // a delay of 20, that means a value from 17 to 19.9.
        Assert.InRange(countdown(), delay - 3f, delay - 0.1f);
        // A full delay more is sure to run the countdown out, whenever in those 3 s it began.
        Host.Run(delay);
        Assert.True(exploded());
        // The game-over panel is expected within 1.5 s of the blast.
        Host.Run(1.5f);
        Assert.True(gameOver.activeSelf);
        Assert.Equal(fails + 1, Events("AddProgressionEvent(Fail)"));
    }

    // The win shows, Complete is sent, the unlock runs and the rating pays three stars for an awesome band.
    static void Won(dynamic manager, string bandKey, string best)
    {
        Assert.True(((GameObject)manager.won).activeSelf);
        Assert.True(((GameObject)manager.rm.awesomePanel).activeSelf);
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        Assert.Equal(1, PlayerPrefs.GetInt("Unlocked"));
        Assert.Equal(1, PlayerPrefs.GetInt(bandKey));
        // The best stars and StarCount both start at 0, because the constructor resets the host.
        // So 3 means this win paid all three.
        Assert.Equal(3, PlayerPrefs.GetInt(best));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        NoExceptions();
    }

    static void MoveTo<TBomb>(Component exit) where TBomb : Component
    {
        // Every bomb kind carries the Bomb1 tag, so only the bombs holding TBomb are moved.
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            if (bomb.GetComponent<TBomb>() != null)
            {
                bomb.transform.position = exit.transform.position;
            }
        }
        Host.Run(0.05f);
    }

    void OneBombLevel<TManager, TRate, TExit>(Type bomb, Type blast, Type unlock, Func<float> countdown, Func<bool> exploded, string bandKey, string best)
        where TManager : Component where TRate : Component where TExit : Component
    {
        dynamic manager = Level<TManager, TRate>(unlock);
        // The free bomb is a prefab holding the level's own bomb and blast scripts.
        manager.freeBomb = BombPrefab(bomb, blast);
        TExit exit = Trigger<TExit>(new Vector3(5, 0, 0));
        Play();

        // The first life blasts at 20 s. After the continue, the bomb is dropped within 3 s and
        // saved about 3.5 s in, leaving about 16.5 s, which is at least 15 and so awesome.
        Blast(manager.Gover, 20, countdown, exploded);
        manager.startAfterGOver();
        Host.Run(3f);
        MoveBombTo(exit);
        Host.Run(0.5f);
        Won(manager, bandKey, best);
    }

    [Fact]
    public void ClassicLevel()
    {
        // The countdown and blast flags are static and read through lambdas, so Blast sees their
        // current values on each check.
        OneBombLevel<level2, rate1, sucessIndicator>(typeof(bomb1), typeof(blast), typeof(levelUnlock), () => level2.countdown, () => blast.hasExploded, "1_3stars", "lvl1Stars");
    }

    [Fact]
    public void Supermarket()
    {
        OneBombLevel<SupermarketManager, rate19, SuperMarketSuccess>(typeof(superMarketBombmov), typeof(superMarketBlast), typeof(levelUnlock), () => SupermarketManager.countdown, () => superMarketBlast.hasExploded, "19_3stars", "lvl20Stars");
    }

    [Fact]
    public void ModernHouse()
    {
        OneBombLevel<PoolManager, rate18, ModernHouseSuccess>(typeof(MH_BombMov), typeof(MH_Blast), typeof(ModernHouseUnlock), () => PoolManager.countdown, () => MH_Blast.hasExploded, "18_3stars", "lvl19Stars");
    }

    [Fact]
    public void LastLevelThenAClassicLevelThatCountsDown()
    {
        // Made first, so any sucessIndicator reference in scripts made later reuses this one.
        Make<sucessIndicator>();
        levelLastTrigger lift = Trigger<levelLastTrigger>(new Vector3(5, 0, 0));
        levelLast manager = Level<levelLast, rate14>(typeof(levelUnlock));
        manager.freeBomb = BombPrefab(typeof(bomb1Last), typeof(blast));
        // The second bomb is dropped at (0, 5, 0). The lift at x = 5 and both exits at x = 10 are
        // kept clear of it.
        manager.bomb2Pos.position = new Vector3(0, 5, 0);
        lvl14BCount exit1 = Trigger<lvl14BCount>(new Vector3(10, 0, 0));
        lvl14BCount exit2 = Trigger<lvl14BCount>(new Vector3(10, 5, 0));
        Play();

        Blast(manager.Gover, 20, () => level2.countdown, () => blast.hasExploded);
        manager.startAfterGOverLvlLast();
        Host.Run(3f);
        // Reaching the lift is expected to bring in the second bomb, so two Bomb1 objects are live
        // 2 s later. Each is then put on its own exit.
        MoveBombTo(lift);
        Host.Run(2f);
        GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
        Assert.Equal(2, bombs.Length);
        bombs[0].transform.position = exit1.transform.position;
        bombs[1].transform.position = exit2.transform.position;
        Host.Run(0.5f);
        Won(manager, "14_3stars", "lvl15stars");

        // After NextLevel, a classic level is built as in a new scene. It is expected to count
        // down from 20 and blast as in a fresh run.
        manager.NextLevel();
        Host.Run(1.5f);
        level2 next = Level<level2, rate1>(typeof(levelUnlock));
        next.freeBomb = BombPrefab(typeof(bomb1), typeof(blast));
        Trigger<sucessIndicator>(new Vector3(5, 0, 0));
        Play();
        Blast(next.Gover, 20, () => level2.countdown, () => blast.hasExploded);
    }

    [Fact]
    public void ThreeBombsWonAfterAContinueWithTheThirdBombSavedBeforeTheBlast()
    {
        // A 30 s countdown, with the second bomb dropped 1 s in and the third from ThreeBM2 at (0,
        // 6, 0).
        ThreeBM1 manager = Level<ThreeBM1, rate13>(typeof(levelUnlock), 30);
        Make<sucessIndicator>();
        ThreeBM2 third = Make<ThreeBM2>();
        third.gameObject.AddComponent<AudioSource>();
        third.bomb1 = BombPrefab(typeof(ThreeBomb3), typeof(ThreeBlast3));
        third.bomb1Pos.position = new Vector3(0, 6, 0);
        manager.freeBomb = BombPrefab(typeof(ThreeBomb1), typeof(ThreeBlast1));
        manager.bomb2 = BombPrefab(typeof(ThreeBomb2), typeof(ThreeBlast2));
        manager.bomb2Pos.position = new Vector3(0, 3, 0);
        manager.secondBmbdropTime = 1;
        win2[] exits = new win2[3];
        for (int i = 0; i < 3; i++)
        {
            // Exits stacked at x = 10 with y = 0, 3 and 6, each with bc set to its own trigger
            // box.
            exits[i] = Trigger<win2>(new Vector3(10, 3 * i, 0));
            exits[i].bc = exits[i].GetComponent<BoxCollider>();
        }
        caseCheck inCase = Trigger<caseCheck>(new Vector3(-10, 0, 0));
        Play();
        // At 16 s the third bomb is put in the case. 17 s more takes the run to 33 s, past the 30
        // s countdown, so the first bomb blasts.
        Host.Run(16f);
        MoveTo<ThreeBomb3>(inCase);

        Host.Run(17f);
        Assert.True(ThreeBlast1.hasExploded);
        Host.Run(1.5f);
        Assert.True(manager.GOver.activeSelf);
        manager.startAfterGOver();
        Host.Run(3f);
        // After the continue, each bomb kind is moved to its own exit, with one physics step each.
        MoveTo<ThreeBomb1>(exits[0]);
        MoveTo<ThreeBomb2>(exits[1]);
        MoveTo<ThreeBomb3>(exits[2]);
        Host.Run(0.5f);
        Assert.True(manager.won.activeSelf);
        Assert.True(manager.rm.awesomePanel.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("lvl14Stars"));
        // caseCheck.cs:11 also counts for lvl9, which this level has not.
        Assert.All(Host.Exceptions, e => Assert.Contains("caseCheck.OnTriggerEnter", e.StackTrace));
    }

    [Fact]
    public void IceLevel()
    {
        (lvl10 manager, sucessIndicatorlvl10 exit1, sucessIndicator2 exit2) = Ice();
        // Ice returns after the first blast. Here the level is continued and its two bombs are
        // saved 4 s apart.
        manager.startAfterGOverICEBOMB();
        Host.Run(3.5f);
        MoveTo<bomb1lvl10>(exit1);
        Host.Run(4f);
        MoveTo<bomb1Ice>(exit2);
        Host.Run(1f);
        Won(manager, "9_3stars", "lvl10Stars");
    }

    // After the blast, going to the background leaves the game-over panel alone, and a retry from it
    // lifts the touch blocker and shows the timer again.
    [Fact]
    public void IceLevelRetriedFromGameOverPlaysAgain()
    {
        // The host is paused after the blast, while game over shows. The pause menu is expected to
        // stay hidden.
        lvl10 manager = Ice().Item1;
        Host.ApplicationPause(true);
        Assert.True(manager.Gover.activeSelf && !manager.pauseMenu.activeSelf);
        // A retry is expected to hide the touch blocker, show the timer and leave time at full
        // speed after 0.1 s.
        manager.Retry();
        Host.Run(0.1f);
        Assert.False(manager.touchDisabler.activeSelf);
        Assert.True(manager.Timer.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    (lvl10, sucessIndicatorlvl10, sucessIndicator2) Ice()
    {
        // exit2 is made first so that exit1.win2 can point at its trigger box. The manager gets
        // the same box as its win2.
        sucessIndicator2 exit2 = Trigger<sucessIndicator2>(new Vector3(9, 0, 0));
        sucessIndicatorlvl10 exit1 = Trigger<sucessIndicatorlvl10>(new Vector3(6, 0, 0));
        exit1.win2 = exit2.GetComponent<BoxCollider>();
        lvl10 manager = Level<lvl10, rate9>(typeof(levelUnlock));
        manager.delay = 20;
        manager.win1 = exit1.GetComponent<BoxCollider>();
        manager.win2 = exit1.win2;
        // rc is switched off. Won then reads its panel from rm.
        manager.rc.enabled = false;
        manager.gameObject.AddComponent<AudioSource>();
        // Made as scene objects, so the level's references of these types share them.
        Make<Bomb_Count_Display>();
        Make<fireChimney>();
        manager.freeBomb = BombPrefab(typeof(bomb1lvl10), typeof(blastlvl10));
        level2Ice ice = Make<level2Ice>();
        ice.bomb1 = BombPrefab(typeof(bomb1Ice), typeof(blastIce));
        ice.bomb1Pos.position = new Vector3(3, 0, 0);
        Play();

        // The blast counts only once both the level's bomb and the ice bomb have exploded.
        Blast(manager.Gover, 20, () => lvl10.countdown, () => blastlvl10.hasExploded && blastIce.hasExploded);
        return (manager, exit1, exit2);
    }
}
