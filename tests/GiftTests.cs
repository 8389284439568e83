// M10 Christmas gift, M11 rika finds, M18 grenade rewards: rikas and rewards outside the level flow.
using StandIn;
using UnityEngine;
using Xunit;

public class GiftTests : GameTest
{
    [Fact]
    public void TheChristmasGiftIsGivenOnce()
    {
        // Starting from 10 saved rikas with a gift count of 5 makes the payout visible as the sum
        // 15 asserted after CloseGift.
        PlayerPrefs.SetInt("RikaSaved", 10);
        // Made before the gift, so any MenuManager reference of the gift's is wired to this object
        // rather than to a new one.
        Make<MenuManager>();
        ChristmasGift gift = Make<ChristmasGift>();
        gift.Rikas_Gift_count = 5;
        // Wire leaves every GameObject reference as a blank, inactive object, so the menu must be
        // switched on here for the later check that the gift hides it to mean anything.
        gift.MainMenu.SetActive(true);
        Play();
        // Runs 1.4 s of frames; by then the gift panel is expected up and the main menu hidden.
        Host.Run(1.4f);
        Assert.True(gift.Gift_panel.activeSelf);
        Assert.False(gift.MainMenu.activeSelf);

        // Expects closing the gift to show the red bomb panel, set redBombPurchased to 1 and pay 5
        // onto 10, shown as " 15" with its leading space.
        gift.CloseGift();
        Assert.True(gift.RedBomb_panel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("redBombPurchased"));
        Assert.Equal(15, PlayerPrefs.GetInt("RikaSaved"));
        Assert.Equal(" 15", gift.rikasCount.text);
        gift.CloseBomb_TO_Mainmenu();
        Assert.True(gift.MainMenu.activeSelf);

        // A second gift made with Add is awake at once and wired by hand. Its Gift_panel blank
        // starts inactive, so still being inactive after a frame means the gift was not given
        // again.
        ChristmasGift again = Wire(Add<ChristmasGift>());
        Host.Frame();
        Assert.False(again.Gift_panel.activeSelf);
        NoExceptions();
    }

    [Fact]
    public void ABombPicksUpEachRikaOnceForOneOrTwoWithTheYellowBomb()
    {
        // The first call also makes the one bomb, since no Bomb1 is live yet; the second call
        // finds it and makes none.
        rotateCollectible first = Pickup("rika1", new Vector3(5, 0, 0));
        Pickup("rika2", new Vector3(-5, 0, 0));
        Play();
        Host.Frame();
        // Expects the reached pickup to switch off, show its rikaPrefab and save 1 rika.
        MoveBombTo(first);
        Assert.False(first.gameObject.activeSelf);
        Assert.True(first.rikaPrefab.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("RikaSaved"));

        // A scene load, then the same two keys rebuilt. Pickup remakes the bomb if the load
        // removed it.
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        Host.Frame();
        first = Pickup("rika1", new Vector3(5, 0, 0));
        rotateCollectible second = Pickup("rika2", new Vector3(-5, 0, 0));
        Play();
        Host.Frame();
        // The key taken before keeps rika1 hidden and pays nothing again, so the count stays 1.
        // With yellowBombselected set, rika2 pays 2, taking 1 to 3.
        Assert.False(first.gameObject.activeSelf);
        Assert.True(second.gameObject.activeSelf);
        MoveBombTo(first);
        Assert.Equal(1, PlayerPrefs.GetInt("RikaSaved"));
        PlayerPrefs.SetInt("yellowBombselected", 1);
        MoveBombTo(second);
        Assert.Equal(3, PlayerPrefs.GetInt("RikaSaved"));
        NoExceptions();
    }

    // A pickup of a level with its own key, and a bomb that reaches it.
    rotateCollectible Pickup(string key, Vector3 position)
    {
        // Trigger leaves the pickup asleep with a trigger box at the position. The rikaCollect is
        // put on the pickup's own object, so each pickup holds its own key.
        rotateCollectible pickup = Trigger<rotateCollectible>(position);
        pickup.rcllct = pickup.gameObject.AddComponent<rikaCollect>();
        pickup.rcllct.rikaName = key;
        // Only the first pickup makes a bomb, and every later one shares it.
        if (Live("Bomb1") == null)
        {
            GameObject bomb = Obj("bomb", "Bomb1");
            bomb.AddComponent<Rigidbody>();
            // The bomb is made with Obj and is not a prefab, so it is live at once. It sits at (0,
            // 5, 0), clear of both pickups at x = ±5; the collider's transform is the bomb's own.
            bomb.AddComponent<BoxCollider>().transform.position = new Vector3(0, 5, 0);
        }
        return pickup;
    }

    [Fact]
    public void EachHiddenRikaPaysThreeOnceOnATap()
    {
        // The camera sits at z = -10 and looks along +z, so a tap at (0, 0) hits the clock
        // collider at the origin and a tap at (5, 0) hits the human one.
        CameraAndEvents();
        ClockRika clock = Make<ClockRika>();
        Thief_rika thief = Make<Thief_rika>();
        Make<counterRika>();
        // The tagged colliders are made with Obj, so they are awake before Play.
        Obj("clock", "ClockRika").AddComponent<BoxCollider>();
        Obj("human", "HumanRika").AddComponent<BoxCollider>().transform.position = new Vector3(5, 0, 0);
        Play();
        Host.Frame();

        // The clock's first tap shows " 3". After both taps 9 is expected, which is three payouts
        // of 3, one for each flag checked at the end.
        Tap(0, 0);
        Assert.True(clock.popup.activeSelf);
        Assert.Equal(" 3", clock.rikasCount.text);
        Tap(5, 0);
        Assert.True(thief.popup.activeSelf);
        Assert.Equal(9, PlayerPrefs.GetInt("RikaSaved"));
        // After 1.6 s both popups are expected closed, and a second tap on either rika pays
        // nothing, so the count stays 9.
        Host.Run(1.6f);
        Tap(0, 0);
        Tap(5, 0);
        Assert.Equal(9, PlayerPrefs.GetInt("RikaSaved"));
        Assert.False(clock.popup.activeSelf);
        Assert.False(thief.popup.activeSelf);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt("clockclicked"), PlayerPrefs.GetInt("jewelleryThief"), PlayerPrefs.GetInt("Counterclicked") });
        NoExceptions();
    }

    [Fact]
    public void TheGrenadeRewardsShowThreeOnAFirstRunThenTheSavedCount()
    {
        // With empty prefs, a first run is expected to show " 3".
        grandaTimesWatched first = Make<grandaTimesWatched>();
        Play();
        Host.Frame();
        Assert.Equal(" 3", first.count.text);

        // With both prefs set to 1, a second script is awake at once through Add. It is expected
        // to show the saved count, " 1", instead of 3.
        PlayerPrefs.SetInt("FirstTimeWatched", 1);
        PlayerPrefs.SetInt("GranadaWatched", 1);
        grandaTimesWatched later = Wire(Add<grandaTimesWatched>());
        Host.Frame();
        Assert.Equal(" 1", later.count.text);
        NoExceptions();
    }
}
