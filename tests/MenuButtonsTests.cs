/*
 * Checks three menu buttons: clearing the save, opening the free games address and storing the
 * chosen controls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ClearTests : SceneTest {
    [Fact]
    public void ClearDeletesTheSaveAndLoadsTheGame() {
        MenuController menu = Scenes.Menu();

        menu.Clear();

        Assert.False(PlayerPrefs.HasKey("gold"));
        Assert.Equal("Game", SceneManager.loadedScene);
    }
}

public class FreeGamesTests : SceneTest {
    [Fact]
    public void FreeGamesOpensTheControllersUrl() {
        MenuController menu = Scenes.Menu();
        menu.URL = "https://games.test/free";

        // Printed captures Console output, so the test only needs the address to appear somewhere
        // in what FreeGames writes.
        Assert.Contains("https://games.test/free", Printed(menu.FreeGames));
    }
}

public class ControlsTests : SceneTest {
    [Fact]
    public void ChooseSettingSavesTheControls() {
        Scenes.Menu().ChooseSetting(2);

        // The control setting is stored as an int under the key held in StaticData.controls.
        Assert.Equal(2, PlayerPrefs.GetInt(StaticData.controls));
    }
}
