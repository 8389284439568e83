// M12 tutorials (a level's tutorial holds its manager until closed) and M13 achievements.
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Covers tutorials that pause a level by setting Time.timeScale to 0 and keep its manager disabled
/// until a close call, plus achievement reports that depend on Host.SignIn. Most tests disable the
/// level's manager, play, run past the tutorial's delay and check the frozen state. They then call
/// the close method and check that timeScale is back at 1 and the manager is enabled. Achievements
/// are read from Host.Achievements as pairs of id and percent.
/// </summary>
public class TutorialTests : GameTest
{
    [Fact]
    public void ATutorialFreezesTheLevelUntilItsCloseStartsTheManager()
    {
        Lvl5_TUT tut = Make<Lvl5_TUT>();
        // The manager starts disabled, so the progression Start event checked later can only come
        // from the close call enabling it.
        tut.LVL_manager.enabled = false;
        Play();
        Host.Run(1.1f);
        Assert.True(tut.Fan_tut.activeSelf);
        Assert.True(tut.Disabler.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Host.Run(1f);
        // Another second of frozen waiting still raises no Start event; only the close call starts
        // the level.
        Assert.False(Event("AddProgressionEvent(Start)"));

        tut.Close_TUT();
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(tut.Fan_tut.activeSelf);
        Assert.True(tut.Timer.activeSelf);
        Assert.True(Event("AddProgressionEvent(Start)"));
        NoExceptions();
    }

    [Fact]
    public void TheNew7TutorialLocksTheFurnitureUntilClosed()
    {
        LevelTut tut = Make<LevelTut>();
        tut.lvl.enabled = false;
        Make<L6success>();
        // Timerui starts active so that its being hidden on the first frame can be observed.
        tut.Timerui.SetActive(true);
        Play();
        Host.Frame();
        Assert.False(tut.Timerui.activeSelf);
        Host.Run(2.1f);
        Assert.True(tut.welcometut.activeSelf);
        Assert.False(tut.Sofa.enabled);
        Assert.Equal(0f, Time.timeScale);

        tut.hideWelcometut();
        Host.Frame();
        // The close call re-enables the level and all three furniture pieces together.
        Assert.True(tut.lvl.enabled && tut.Sofa.enabled && tut.Lamp.enabled && tut.Locker.enabled);
        Assert.True(tut.Timerui.activeSelf);
        Assert.False(tut.Disc.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        NoExceptions();
    }

    [Fact]
    public void TheShopTutorialOpensTheShopLockedThenStartsTheLevel()
    {
        shopTut tut = Make<shopTut>();
        tut.lvl4.enabled = false;
        Make<Lvl4Success>();
        Play();
        Host.Run(1.1f);
        Assert.True(tut.bombtutPanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        tut.OpenBombShop();
        Assert.True(tut.shopPanel.activeSelf);
        // The buy button stays locked while the shop tutorial is open. Signing in before the close
        // call lets the achievement report be recorded.
        Assert.False(tut.buyB1.interactable);
        Host.SignIn();
        tut.CloseShopTut();
        Host.Frame();
        Assert.False(tut.shopPanel.activeSelf);
        Assert.True(tut.buyB1.interactable);
        Assert.True(tut.lvl4.enabled);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(new[] { ("YOUR_ACHIEVEMENT_ID", 100.0) }, Host.Achievements);
        NoExceptions();
    }

    [Fact]
    public void TheSofaTutorialHoldsTheBombUntilTheSofaIsTapped()
    {
        CameraAndEvents();
        // The trigger sits at x 5 and the bomb starts at x -5; MoveBombTo carries the bomb into
        // the trigger, and that entry starts the freeze checked below.
        tut1 tut = Trigger<tut1>(new Vector3(5, 0, 0));
        tut.on.enabled = false;
        tut.pause.SetActive(true);
        Obj("sofa", "Sofa").AddComponent<BoxCollider>().transform.position = new Vector3(0, 3, 0);
        GameObject bomb = Obj("bomb", "Bomb1");
        bomb.AddComponent<Rigidbody>();
        bomb.AddComponent<BoxCollider>().transform.position = new Vector3(-5, 0, 0);
        Play();
        Host.Frame();

        MoveBombTo(tut);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(tut.chair.activeSelf);
        Assert.False(tut.pause.activeSelf);
        Assert.True(tut.anim.GetBool("Istut"));
        Assert.True(tut.on.enabled);

        // Tapping the sofa's position at (0, 3) and then running 1.2 seconds ends the tutorial;
        // the trigger's own collider is off afterwards.
        Tap(0, 3);
        Host.Run(1.2f);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(tut.chair.activeSelf);
        Assert.True(tut.pause.activeSelf);
        Assert.False(tut.anim.GetBool("Istut"));
        Assert.False(tut.GetComponent<BoxCollider>().enabled);
        NoExceptions();
    }

    [Fact]
    public void TheThirdEyeReportsItsAchievementOnlyWhenSignedIn()
    {
        // A saved count of 2 is seeded before play, and gameElements is set to an empty array so
        // the third-eye calls run over no elements.
        PlayerPrefs.SetInt("TimoSaved", 2);
        L5powerManager power = Make<L5powerManager>();
        power.gameElements = new GameObject[0];
        power.MainCam.AddComponent<Camera>();
        Play();
        Host.Frame();

        power.ActivateThirdEye();
        Host.Run(1.1f);
        power.DeActivateThirdEye();
        Host.Run(0.6f);
        // The first activate and deactivate cycle runs signed out and records nothing. After
        // SignIn, a single activation records the achievement at 100.
        Assert.Empty(Host.Achievements);
        Host.SignIn();
        power.ActivateThirdEye();
        Assert.Equal(new[] { ("ACHIEVEMENT_ID_THIRD_EYE", 100.0) }, Host.Achievements);
        NoExceptions();
    }
}
