/*
 * Checks buying engine upgrades in the menu: the gold spent, the level, the next price, the save,
 * and how the buy button depends on the selected train.
 */
using UnityEngine;
using Xunit;

public class UpgradesTests : SceneTest {
    /// <summary>
    /// Saves the given gold before launching the menu, opens the Upgrades panel and returns its
    /// first item, the engine.
    /// </summary>
    static UpgradeItem Engine(int gold) {
        SaveWith(() => StaticData.gold = gold);
        MenuController menu = Scenes.Menu();
        menu.Upgrades.SetActive(true);
        return menu.Upgrades.transform.GetChild(0).GetComponent<UpgradeItem>();
    }

    [Fact]
    public void BuyingSpendsThePriceRaisesTheLevelAndSaves() {
        UpgradeItem engine = Engine(100);
        // Level 1 costs 30, so buying with 100 gold leaves 70 and shows level 2 with a price of
        // 40.
        Assert.Equal(("LEVEL 1", "30", "100"), (engine.level_label.text, engine.price_label.text, engine.money.text));

        engine.BuyClick();

        Assert.Equal(("LEVEL 2", "40", "70"), (engine.level_label.text, engine.price_label.text, engine.money.text));
        Assert.Equal(1, StaticData.Upgrades[0][UpgradeType.Engine].level);
        Assert.Equal(70, PlayerPrefs.GetInt("gold"));
        // The train's save string uses the same form that SceneTest resets to "0,0,0,True", with
        // the first field now 1.
        Assert.Equal("1,0,0,True", PlayerPrefs.GetString("Train0"));
    }

    [Fact]
    public void TooLittleGoldBuysNothing() {
        // 20 gold is below the price of 30.
        UpgradeItem engine = Engine(20);

        engine.BuyClick();

        Assert.Equal(20, StaticData.gold);
        Assert.Equal(0, StaticData.trains[0].upgrade_level[UpgradeType.Engine]);
    }

    [Fact]
    public void TheBuyButtonHidesAtTheLastPrice() {
        UpgradeItem engine = Engine(1000);
        // The level is raised to 8 directly, so a single purchase reaches the last price and hides
        // the button.
        StaticData.Upgrades[0][UpgradeType.Engine].level = 8;

        engine.BuyClick();

        Assert.False(engine.buy_button.activeSelf);
    }

    [Fact]
    public void AnotherTrainWithALowerLevelCanBuyAgain() {
        UpgradeItem engine = Engine(1000);
        StaticData.Upgrades[0][UpgradeType.Engine].level = 8;
        engine.BuyClick();

        StaticData.SelectedTrain = 1;
        // Switching the parent panel off and on again makes the item refresh for train 1, whose
        // engine is still at the first price.
        engine.transform.parent.gameObject.SetActive(false);
        engine.transform.parent.gameObject.SetActive(true);

        Assert.True(engine.buy_button.activeSelf);
        Assert.Equal("30", engine.price_label.text);
    }
}
