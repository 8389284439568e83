// Level selection and the unlock on a win: the selection screen's objects read what wins saved.
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the level-selection objects against values saved in PlayerPrefs. Each test seeds keys or
/// fields, builds a component with Make or Add, calls Play and advances frames through Host, then
/// asserts on the objects that component switched. Tiers is a shared helper that turns both lock
/// markers on before play, so the tier test can see them cleared. Every test ends with
/// NoExceptions, so a throw inside a component's update also fails the test.
/// </summary>
public class SelectionTests : GameTest
{
    [Fact]
    public void ASlotOpensFromItsKeyAndOthersStayLocked()
    {
        // A levelUnlock with this key name is added and run for one frame before the selector
        // exists, so the key it writes is already saved when the selector runs.
        Add<levelUnlock>().LvlUnlckdname = "CametoLvl3";
        Host.Frame();
        levelUnlocker slots = Make<levelUnlocker>();
        // Both unlocked images start disabled and the video object starts active, so the asserts
        // below show exactly which of them the selector changed.
        slots.Unlockedlvl3.enabled = false;
        slots.Unlockedlvl4.enabled = false;
        slots.videoAnim3.SetActive(true);
        Play();
        Host.Frame();

        Assert.True(slots.Unlockedlvl3.enabled);
        Assert.False(slots.LockedLvl3.enabled);
        Assert.False(slots.videoAnim3.activeSelf);
        Assert.False(slots.Unlockedlvl4.enabled);
        Assert.True(slots.LockedLvl4.enabled);
        NoExceptions();
    }

    [Fact]
    public void ALevelShowsTheStarsOfItsBand()
    {
        // Only the two-star key for this band is set, and the asserts check that the one-star and
        // three-star objects stay off.
        PlayerPrefs.SetInt("New5_2stars", 1);
        ratingController stars = Make<ratingController>();
        Play();
        Host.Frame();

        Assert.True(stars.Newstar2_5.activeSelf);
        Assert.False(stars.Newstar3_5.activeSelf);
        Assert.False(stars.Newstar1_5.activeSelf);
        NoExceptions();
    }

    [Fact]
    public void FortyStarsOpenTheMediumTierAndSixtySixRikaTheHard()
    {
        // 40 stars should pass the medium gate, while 65 saved is one short of the 66 the hard
        // gate needs; the counter text shows the saved count over 66.
        PlayerPrefs.SetInt("StarCount", 40);
        PlayerPrefs.SetInt("RikaSaved", 65);
        LEVELSELECTION_Tracker tiers = Tiers();
        Assert.True(tiers.Play_Medium.enabled);
        Assert.True(tiers.Play_m.activeSelf);
        Assert.False(tiers.Locked_m.activeSelf);
        Assert.False(tiers.Play_Hard.enabled);
        Assert.True(tiers.Locked_h.activeSelf);
        Assert.Equal("65/66", tiers.RikaCountText_Hard.text);

        // Raising the saved count to exactly 66 and building a fresh tracker shows that the hard
        // gate opens at that value.
        PlayerPrefs.SetInt("RikaSaved", 66);
        tiers = Tiers();
        Assert.True(tiers.Play_Hard.enabled);
        Assert.False(tiers.Locked_h.activeSelf);
        NoExceptions();
    }

    [Fact]
    public void ASwipeLeftMovesTheCarousel()
    {
        SwipeDetector swipe = Make<SwipeDetector>();
        Play();
        Host.Frame();

        // A touch from x 300 that ends at x 100 is a 200-unit leftward drag; the count and the l1
        // animator flag show it registered as one left swipe.
        Host.Touch(new Vector2(300f, 100f));
        Host.Frame();
        Host.Touch(new Vector2(100f, 100f), TouchPhase.Ended);
        Host.Frame();

        Assert.Equal(1, swipe.LCount);
        Assert.True(swipe.TimeToMove.GetBool("l1"));
        NoExceptions();
    }

    [Fact]
    public void TheBonusLevelCostsTwoRikaAndIsRefusedWithFewer()
    {
        bonuson7 bonus = Make<bonuson7>();
        Play();
        // With 1 collected the purchase is refused and the failed panel shows. After closing it, 3
        // collected pays 2 and leaves the 1 saved that is asserted below.
        rotateCollectible.rikasCollected = 1;
        bonus.lvl8();
        Assert.True(bonus.failed.activeSelf);

        bonus.closefailed();
        rotateCollectible.rikasCollected = 3;
        bonus.lvl8();
        // Running 5.1 seconds lets the delayed load of scene 10 happen.
        Host.Run(5.1f);

        Assert.Equal(1, PlayerPrefs.GetInt("RikaSaved"));
        Assert.Equal(1, PlayerPrefs.GetInt("paidforBonus"));
        Assert.Equal(new[] { 10 }, Host.SceneLoads);
        NoExceptions();
    }

    [Fact]
    public void AWinSetsItsUnlockKeyAndCountsItsDifficultyOnce()
    {
        // The same win runs twice, each time with a new levelUnlock, to show that the easy-level
        // count still ends at 1.
        for (int win = 0; win < 2; win++)
        {
            levelUnlock unlock = Make<levelUnlock>();
            unlock.LvlUnlckdname = "CametoLvl4";
            // LevelNumber is non-public, so reflection sets it to 3; the CompletedEASYLevelCount
            // assert ties that number to the easy band.
            typeof(levelUnlock).GetField("LevelNumber", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(unlock, 3);
            Play();
            Host.Frame();
        }

        Assert.Equal(1, PlayerPrefs.GetInt("CametoLvl4"));
        Assert.Equal(1, PlayerPrefs.GetInt("CompletedEASYLevelCount"));
        Assert.True(Event("AddProgressionEvent(Complete, CametoLvl4)"));
        NoExceptions();
    }

    /// <summary>
    /// Turns both lock markers on before Play, so an assert that a marker is off proves the tracker
    /// hid it. Callers must seed PlayerPrefs before calling, because the values are read during the
    /// Play and frame here.
    /// </summary>
    LEVELSELECTION_Tracker Tiers()
    {
        LEVELSELECTION_Tracker tiers = Make<LEVELSELECTION_Tracker>();
        tiers.Locked_m.SetActive(true);
        tiers.Locked_h.SetActive(true);
        Play();
        Host.Frame();
        return tiers;
    }
}
