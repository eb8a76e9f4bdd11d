/*
 * Checks how building the menu treats the save. With no keys it writes defaults, with keys it
 * reads them into StaticData, and a second build in the same process keeps the first values.
 * TrainInfo.LoadFromStr is also checked on a string that is too short.
 */
using System;
using UnityEngine;
using Xunit;

public class LaunchTests : SceneTest {
    [Fact]
    public void WithNoSaveTheDefaultsAreWritten() {
        MenuController menu = Scenes.Menu();

        Assert.Equal("0", menu.goldObjects[0].text);
        Assert.Equal(0, PlayerPrefs.GetInt("gold"));
        Assert.Equal(1, PlayerPrefs.GetInt("usLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("first time"));
        Assert.Equal("0,0,0,True", PlayerPrefs.GetString("Train2"));
    }

    [Fact]
    public void ASaveIsReadOncePerProcess() {
        PlayerPrefs.SetInt("gold", 150);
        PlayerPrefs.SetInt("usLevel", 4);
        PlayerPrefs.SetInt("gerLevel", 3);
        PlayerPrefs.SetInt("ukLevel", 2);
        PlayerPrefs.SetInt("line", 2);
        PlayerPrefs.SetInt("first time", 0);
        PlayerPrefs.SetString("Train0", "0,0,0,True");
        PlayerPrefs.SetString("Train1", "2,1,3,True");
        PlayerPrefs.SetString("Train2", "0,0,0,False");

        MenuController menu = Scenes.Menu();

        Assert.Equal("150", menu.goldObjects[0].text);
        // The test expects gerLevel to fill LastUkLevel and ukLevel to fill LastJapLevel.
        Assert.Equal((4, 3, 2, 2), (StaticData.LastUsLevel, StaticData.LastUkLevel, StaticData.LastJapLevel, StaticData.LastLine));
        Assert.False(StaticData.first_time);
        Assert.False(StaticData.trains[2].bought);
        // "2,1,3,True" gives Engine 2, Brakes 1 and Capacity 3, so the numbers follow UpgradeType
        // order.
        Assert.Equal(3, StaticData.trains[1].upgrade_level[UpgradeType.Capacity]);
        Assert.Equal(2, StaticData.Upgrades[1][UpgradeType.Engine].level);
        Assert.Equal(1, StaticData.Upgrades[1][UpgradeType.Brakes].level);

        PlayerPrefs.SetInt("gold", 999);
        Scenes.Menu();
        Assert.Equal(150, StaticData.gold);
    }

    [Fact]
    public void AShortTrainStringIsRefused() {
        // The string has two fields, where the saved strings hold four.
        Assert.Throws<IndexOutOfRangeException>(() => new TrainInfo().LoadFromStr("1,2"));
    }
}
