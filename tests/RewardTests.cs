// Event rewards: star rewards and date rewards of the events panel, claimed through its buttons' handlers.
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RewardTests : GameTest
{
    [Fact]
    public void AStarRewardOpensAtFifteenStarsAndIsClaimedOnce()
    {
        PlayerPrefs.SetInt("StarCount", 15);
        EventRewardsManager rewards = Rewards();
        Host.Frames(2);
        // 15 stars are expected to open reward 2 but not reward 4.
        Assert.True(rewards.ERbutton2.interactable);
        Assert.False(rewards.ERbutton4.interactable);

        rewards.Reward2();
        Host.Frame();

        // Claiming reward 2 is expected to pay 10 Rika and leave the button disabled with a
        // "Claimed" label.
        Assert.Equal(10, PlayerPrefs.GetInt("RikaSaved"));
        Assert.False(rewards.ERbutton2.interactable);
        Assert.Equal("Claimed", rewards.ERbutton2.GetComponentInChildren<Text>().text);
        Assert.True(rewards.RewCollected.activeSelf);
        NoExceptions();
    }

    [Fact]
    public void DateRewardsOpenAsTheDaysPass()
    {
        EventRewardsManager rewards = Rewards();
        Host.Frames(2);
        Assert.True(rewards.EDbutton1.interactable);
        Assert.False(rewards.EDbutton3.interactable);

        foreach (string key in new[] { "_date", "_2Day", "_3Day", "_7Day" })
        {
            // Each saved date key is moved back by the same amount, so the rebuilt panel sees the
            // days as having passed.
            PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) - 3000000);
        }
        // Scene 1's builder replaces the panel, and the assignment hands the test the new
        // instance.
        Host.Scene(1, () => rewards = Rewards());
        SceneManager.LoadScene(1);
        Host.Frames(2);

        Assert.True(rewards.EDbutton3.interactable);
        Assert.True(rewards.EDbutton5.interactable);
        Assert.False(rewards.EDbutton7.interactable);
        rewards.Reward5();
        // Reward 5 is expected to pay 35 Rika.
        Assert.Equal(35, PlayerPrefs.GetInt("RikaSaved"));
        NoExceptions();
    }

    // The events panel as a scene holds it: claim buttons off, each with its label.
    EventRewardsManager Rewards()
    {
        EventRewardsManager rewards = Make<EventRewardsManager>();
        foreach (Button button in new[] { rewards.EDbutton1, rewards.ERbutton2, rewards.EDbutton3, rewards.ERbutton4, rewards.EDbutton5, rewards.ERbutton6, rewards.EDbutton7 })
        {
            button.interactable = false;
            // Each button gets a Text child for the label a claim rewrites.
            Obj("label").AddComponent<Text>().transform.SetParent(button.transform);
        }
        Play();
        return rewards;
    }
}
