// The bombs and blasts of new 4 and easy 1-5: each level played to a blast when the countdown runs out,
// continued after game over, and won with the next bomb, which its rating manager rates; and the ice bomb.
using System;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// BlastThenWin drives one script for all six timed levels, taking the manager, rating, rate and
/// exit types plus readers for each level's static countdown and blast flag. The ice-bomb test
/// builds its own scene instead. State passes between steps only through the running host,
/// PlayerPrefs and those statics, so each assertion depends on the Host.Run calls made before it.
/// </summary>
public class BombTests : GameTest
{
    // Builds the level around its manager, lets the first bomb blast, continues, saves the second bomb.
    void BlastThenWin<TManager, TRating, TRate, TExit>(Type bomb, Type blast, Func<float> countdown, Func<bool> exploded, string best)
        where TManager : Component where TRating : Component where TRate : Component where TExit : Component
    {
        CameraAndEvents();
        // dynamic lets one body set delay, realTime and freeBomb and call startAfterGOver on any
        // of the manager types; a misspelt member fails only at run time.
        dynamic manager = Make<TManager>();
        ((Component)manager).gameObject.AddComponent<AudioSource>();
        // With 20 s set, 3 s of play should leave about 17; the range up to 19.9 allows the count
        // to start late, and the next 20 s must take it past zero so the first bomb blasts.
        manager.delay = 20;
        manager.realTime = 20;
        dynamic rating = Make<TRating>();
        // These thresholds, together with the time left when the second bomb arrives, must fall in
        // the awesome band, as the awesomePanel check after the win requires.
        rating.awesomeRating = 15;
        rating.welldoneRating = 8;
        Make<TRate>();
        Make<Bomb_Count_Display>();
        manager.freeBomb = BombPrefab(bomb, blast);
        // The exit sits at (5, 0, 0); MoveBombTo later carries the second bomb into it.
        TExit exit = Trigger<TExit>(new Vector3(5, 0, 0));
        Play();

        Host.Run(3f);
        Assert.InRange(countdown(), 17f, 19.9f);
        Host.Run(20f);
        Assert.True(exploded());
        Assert.Null(Live("Bomb1"));
        // The game-over panel and exactly one Fail progression event are expected 1.5 s after the
        // blast.
        Host.Run(1.5f);
        Assert.True(((GameObject)manager.GOver).activeSelf);
        Assert.Equal(1, Events("AddProgressionEvent(Fail)"));

        manager.startAfterGOver();
        Host.Run(3f);
        // The blast flag, true after the first bomb, must read false again within 3 s of the
        // continue.
        Assert.False(exploded());
        MoveBombTo(exit);
        Host.Run(1f);
        Assert.True(((GameObject)manager.won).activeSelf);
        Assert.True(((GameObject)rating.awesomePanel).activeSelf);
        // A three-star win must be saved both under the level's own key and under StarCount.
        Assert.Equal(3, PlayerPrefs.GetInt(best));
        Assert.Equal(3, PlayerPrefs.GetInt("StarCount"));
        Assert.Equal(1, Events("AddProgressionEvent(Complete)"));
        NoExceptions();
    }

    [Fact]
    public void New4()
    {
        BlastThenWin<Level4Manager, Level4RatingManager, RateLvl4, Lvl4Success>(typeof(Lvl4Bomb), typeof(Lvl4Blast), () => Level4Manager.countdown, () => Lvl4Blast.hasExploded, "Newlvl4stars");
    }

    [Fact]
    public void Easy1()
    {
        BlastThenWin<Lnew1_Manager, Lnew1_RatingManager, Lnew1_Rate, Lnew1_Success>(typeof(Lnew1_Bomb), typeof(Lnew1_Blast), () => Lnew1_Manager.countdown, () => Lnew1_Blast.hasExploded, "Lnew1stars");
    }

    [Fact]
    public void Easy2()
    {
        BlastThenWin<Lnew2_manager, Lnew2_RatingManager, Lnew2_Rate, Lnew2_Success>(typeof(Lnew2_Bomb), typeof(Lnew2_Blast), () => Lnew2_manager.countdown, () => Lnew2_Blast.hasExploded, "Lnew2stars");
    }

    [Fact]
    public void Easy3()
    {
        BlastThenWin<Lnew3_Manager, Lnew3_RatingMagaer, Lnew3_Rate, Lnew3_Success>(typeof(Lnew3_Bomb), typeof(Lnew3_Blast), () => Lnew3_Manager.countdown, () => Lnew3_Blast.hasExploded, "Lnew3stars");
    }

    [Fact]
    public void Easy4()
    {
        BlastThenWin<Lnew4_Manager, Lnew4_RatingManager, Lnew4_Rate, Lnew4_Success>(typeof(Lnew4_Bomb), typeof(Lnew4_Blast), () => Lnew4_Manager.countdown, () => Lnew4_Blast.hasExploded, "Lnew4stars");
    }

    [Fact]
    public void Easy5()
    {
        BlastThenWin<Lnew5_Manager, Lnew5_RatingManager, Lnew5_Rate, Lnew5_Success>(typeof(Lnew5_Bomb), typeof(Lnew5_Blast), () => Lnew5_Manager.countdown, () => Lnew5_Blast.hasExploded, "Lnew5stars");
    }

    [Fact]
    public void TheIceBombIsHeldUntilTheFireIsLitThenRollsToItsExit()
    {
        CameraAndEvents();
        lvl10 manager = Make<lvl10>();
        manager.gameObject.AddComponent<AudioSource>();
        manager.delay = 20;
        manager.realTime = 20;
        manager.freeBomb = BombPrefab(typeof(bomb1lvl10), typeof(blastlvl10));
        // The free bomb starts 10 units up, well away from the indicator at (-20, 10, 0).
        manager.bomb1Pos.position = new Vector3(0, 10, 0);
        level2Ice ice = Make<level2Ice>();
        ice.bomb1 = BombPrefab(typeof(bomb1Ice), typeof(blastIce));
        ice.bomb1.GetComponent<bomb1Ice>().direction = Vector3.right;
        ice.bomb1.GetComponent<bomb1Ice>().force = 20;
        Make<Bomb_Count_Display>();
        Trigger<sucessIndicatorlvl10>(new Vector3(-20, 10, 0));
        Trigger<sucessIndicator2>(new Vector3(6, 0, 0));
        // The chimney gets a BoxCollider at (0, -5, 0) so that Tap(0, -5) lands on it.
        Make<fireChimney>("chimney", "chimney").gameObject.AddComponent<BoxCollider>().transform.position = new Vector3(0, -5, 0);
        Play();

        Host.Run(4f);
        Vector3 held = bomb1Ice.instance.transform.position;
        Host.Run(5f);
        // Between 4 s and 9 s the ice bomb must not move at all while the fire is unlit.
        Assert.Equal(held, bomb1Ice.instance.transform.position);
        Tap(0, -5);
        Host.Run(2f);
        // Within 2 s of the tap the ice bomb, pushed right with force 20, must reach the indicator
        // at (6, 0, 0) without blasting.
        Assert.True(sucessIndicator2.bomb2sucess);
        Assert.False(blastIce.hasExploded);
        NoExceptions();
    }
}
