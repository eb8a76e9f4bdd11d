using UnityEngine;
using Xunit;

public class BriefingTests : SceneTest {
    static Tutorial Play(int mission) {
        MenuController menu = Scenes.Menu();
        menu.SetLine(1);
        menu.Level.SetActive(true);
        menu.LoadLevel(menu.level_buttons[mission - 1]);
        menu.LoadGame();
        Tutorial tutorial = Scenes.Game().tutorial;
        Run(0.1f);
        return tutorial;
    }

    [Fact]
    public void TheFirstRunShowsTheIntroThenMissionOneAndSavesTheFlag() {
        SaveWith(() => StaticData.LastUsLevel = 2);
        Tutorial tutorial = Play(2);

        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Mission 2", tutorial.missionLabel.text);
        Assert.StartsWith("Hello, trainee!", tutorial.label.text);
        // Eight clicks through the intro reach the "First day at work" text, and the "first time"
        // pref is already 0 by then. A ninth click closes the panel.
        for (int i = 0; i < 8; i++) {
            tutorial.Click();
        }
        Assert.StartsWith("First day at work", tutorial.label.text);
        Assert.Equal(0, PlayerPrefs.GetInt("first time"));

        tutorial.Click();
        Assert.False(tutorial.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ALaterRunGoesStraightToItsMission() {
        SaveWith(() => { StaticData.first_time = false; StaticData.LastUsLevel = 2; });
        Tutorial tutorial = Play(2);

        Assert.StartsWith("Not bad. For a rookie.", tutorial.label.text);
        tutorial.Click();
        Assert.False(tutorial.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FreeRideShowsNothingAndResumesAtOnce() {
        MainController game = FreeRide();

        Assert.False(game.tutorial.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
