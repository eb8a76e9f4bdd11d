/*
 * Checks that a line's mission buttons open up to the saved level, show their picture and pass
 * their number on when loaded.
 */
using UnityEngine.UI;
using Xunit;

public class MissionsTests : SceneTest {
    [Fact]
    public void MissionsWithinTheLinesProgressOpenWithTheirPicture() {
        SaveWith(() => StaticData.LastUkLevel = 3);
        MenuController menu = Scenes.Menu();
        menu.SetLine(2);
        menu.Level.SetActive(true);
        // Buttons are indexed from zero, so index 2 is "Mission 3" and uses missionEngSprites[2].
        LevelButton third = menu.level_buttons[2];

        Assert.Equal("Mission 3", third.label.text);
        Assert.True(third.button.interactable);
        Assert.False(third.block_image.enabled);
        Assert.Same(menu.missionEngSprites[2], third.transform.GetChild(2).GetComponent<Image>().overrideSprite);
        Assert.Equal("Mission 4", menu.level_buttons[3].label.text);
        Assert.False(menu.level_buttons[3].button.interactable);

        // Loading the third button sets CurrentLevel to 3, which is its mission number and not its
        // index.
        menu.LoadLevel(third);
        Assert.Equal(3, StaticData.CurrentLevel);
    }
}
