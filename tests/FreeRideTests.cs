using Xunit;

public class FreeRideTests : SceneTest {
    [Fact]
    public void FreeRideOpensTheUpgradesOnMissionZero() {
        MenuController menu = Scenes.Menu();

        // Free ride takes mission 0 on the given line and opens Upgrades directly, with no mission
        // panel.
        menu.LoadFreeRide(3);

        Assert.Equal((0, 3), (StaticData.CurrentLevel, StaticData.CurrentLine));
        Assert.False(menu.Line.activeSelf);
        Assert.True(menu.Upgrades.activeSelf);
        Assert.Equal("LEVEL 1", menu.Upgrades.transform.GetChild(0).GetComponent<UpgradeItem>().level_label.text);
    }
}
