// Main menu jobs: the menu's objects, a player's taps given as the handlers a button calls.
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void ADailyRewardClaimedInTheMenuAddsToTheSavedBalance()
    {
        PlayerPrefs.SetInt("RikaSaved", 10);
        PlayerPrefs.SetInt("4Complete", 1);
        MenuManager menu = Add<MenuManager>();
        menu.enabled = false;
        GameObject main = Obj("main menu");
        main.SetActive(false);
        main.AddComponent<thisIsmainM>().mm = menu;
        main.SetActive(true);
        GameObject chest = Obj("daily reward");
        chest.AddComponent<Button>();
        DailyReward daily = Wire(chest.AddComponent<DailyReward>());
        Host.Frame();

        daily.DailyAdButton();
        Host.Frame();

        Assert.Equal(13, PlayerPrefs.GetInt("RikaSaved"));
        Assert.Equal(" 13", daily.rikatext.text);
        NoExceptions();
    }
}
