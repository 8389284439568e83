// M1 start-up: the objects of the first scenes, run by the stand-in's player loop.
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GameAnalyticsSDK;
using Xunit;

/// <summary>
/// Exercises the start-up components of the first scenes. Each test adds a component, drives time
/// with Host.Frame or Host.Run, and checks the scene loads recorded in Host.SceneLoads, the SDK
/// settings, or which objects survive. The timing tests bracket a wait: they run just short of it
/// and assert no load, then run just past it and assert the load.
/// </summary>
public class StartupTests : GameTest
{
    [Fact]
    public void DNDIsKeptAcrossASceneLoadAndInitialisesAnalytics()
    {
        DND dnd = Add<DND>();
        GameObject other = Obj("scene object");
        // Loading scene 2 destroys ordinary objects, so other compares equal to null afterwards
        // while the DND object survives.
        SceneManager.LoadScene(2);
        Host.Frame();

        Assert.True(GameAnalytics.Initialized);
        Assert.Equal(2, Host.ActiveScene);
        Assert.True(dnd != null);
        Assert.True(other == null);
        NoExceptions();
    }

    [Fact]
    public void GotoNoteLoadsSceneOneAfterItsWait()
    {
        Add<gotoNote>();
        // Running 3.9 seconds and then 0.2 more places the wait between 3.9 and 4.1 seconds.
        Host.Run(3.9f);
        Assert.Empty(Host.SceneLoads);
        Host.Run(0.2f);
        Assert.Equal(new[] { 1 }, Host.SceneLoads);
        NoExceptions();
    }

    [Fact]
    public void Note2MMLoadsItsSceneThroughTheLoadingBar()
    {
        note2MM note = Wire(Add<note2MM>());
        note.sceneIndex = 3;
        // After 4.1 seconds the loading bar is up but nothing has loaded yet; one more second lets
        // the load of sceneIndex 3 happen.
        Host.Run(4.1f);
        Assert.True(note.loadingBar.activeSelf);
        Assert.Empty(Host.SceneLoads);
        Host.Run(1f);
        Assert.Equal(new[] { 3 }, Host.SceneLoads);
        NoExceptions();
    }

    [Fact]
    public void Note2MMLbarLoadsTheSceneItIsAskedFor()
    {
        note2MM note = Wire(Add<note2MM>());
        note.sceneIndex = 3;
        // Lbar's argument takes precedence over the sceneIndex field, so scene 5 is loaded, not 3.
        note.Lbar(5);
        Assert.True(note.loadingBar.activeSelf);
        Host.Run(1.1f);
        Assert.Equal(new[] { 5 }, Host.SceneLoads);
        NoExceptions();
    }

    [Fact]
    public void TheAdAndAttributionSDKsAreSetUpAtStart()
    {
        Add<unityadsINI>();
        Add<AppsFlyerInitialization>();
        Host.Frame();

        // The asserted values are the literal settings the two components apply at start.
        Assert.Equal("YOUR_UNITY_ADS_GAME_ID", UnityEngine.Advertisements.Advertisement.gameId);
        Assert.True(UnityEngine.Advertisements.Advertisement.testMode);
        Assert.Equal("YOUR_APPSFLYER_DEV_KEY", AppsFlyer.key);
        NoExceptions();
    }
}
