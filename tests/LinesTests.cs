/*
 * Checks the menu's line selection: which line buttons a saved progress unlocks, how the next and
 * previous arrows page between groups of lines, and what choosing a line puts into StaticData.
 * Each test starts from the reset save and static state that SceneTest sets up.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LinesTests : SceneTest {
    [Fact]
    public void LinesAboveTheLastOpenLineAreLocked() {
        // The save is written before Scenes.Menu() so that the menu reads LastLine = 2 at launch.
        // Buttons are indexed from zero, so index 1 is the last open line and index 2 the first
        // locked one.
        SaveWith(() => StaticData.LastLine = 2);
        MenuController menu = Scenes.Menu();
        LineButton[] lines = menu.line_groups[0].transform.GetComponentsInChildren<LineButton>();

        Assert.True(lines[1].GetComponent<Button>().interactable);
        Assert.Same(lines[1].open, lines[1].img.sprite);
        Assert.False(lines[1].transform.GetChild(2).GetComponent<Image>().enabled);
        Assert.False(lines[2].GetComponent<Button>().interactable);
        Assert.Same(lines[2].close, lines[2].img.sprite);
        Assert.True(lines[2].transform.GetChild(2).GetComponent<Image>().enabled);
    }

    [Fact]
    public void NextAndPrevShowOneGroupAndStopAtTheEnds() {
        MenuController menu = Scenes.Menu();
        Button next = Make<Button>(), prev = Make<Button>();

        // One step forward already reaches the last group here, so next turns non-interactable,
        // and one step back turns prev non-interactable.
        menu.NextLines(next);
        Assert.False(next.interactable);
        Assert.False(menu.line_groups[0].activeSelf);
        // This first button of the second group is open even though SceneTest resets LastLine to
        // 1.
        LineButton freeRide = menu.line_groups[1].transform.GetComponentsInChildren<LineButton>()[0];
        Assert.True(freeRide.GetComponent<Button>().interactable);

        menu.PrevLines(prev);
        Assert.False(prev.interactable);
        Assert.True(menu.line_groups[0].activeSelf);
        Assert.False(menu.line_groups[1].activeSelf);
    }

    [Fact]
    public void SetLineSetsItsTenMissions() {
        Scenes.Menu().SetLine(3);

        Assert.Equal(3, StaticData.CurrentLine);
        Assert.Equal("Meguro", StaticData.GetMission(1).station_start);
        Assert.Equal("Nishidai", StaticData.GetMission(10).station_finish);
    }
}
