// M14 analytics: events reach the GA_Wrapper through the project's own GAEvents.cs.
using StandIn;
using GameAnalyticsSDK;
using GameAnalyticsSDK.Events;
using Xunit;

/// <summary>
/// Each test makes one or two analytics calls and compares the host's recorded strings as an exact
/// ordered sequence, so any extra event recorded during the test fails it; a design event with no
/// value must log the call without a number.
/// </summary>
public class AnalyticsTests : GameTest
{
    [Fact]
    public void AProgressionEventReachesTheWrapper()
    {
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, "New 5");
        Assert.Equal(new[] { "AddProgressionEvent(Complete, New 5)" }, Host.AnalyticsEvents);
    }

    [Fact]
    public void ADesignEventTakesTheCallThatMatchesItsValue()
    {
        GA_Design.NewEvent("tap", 2.5f);
        GA_Design.NewEvent("tap");
        Assert.Equal(new[] { "AddDesignEvent(tap, 2.5)", "AddDesignEvent(tap)" }, Host.AnalyticsEvents);
    }
}
