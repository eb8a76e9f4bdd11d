/*
 * Checks the two ways into the Game scene: the menu's LoadGame and a LevelLoader that loads on its
 * own.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayTests : SceneTest {
    [Fact]
    public void LoadGameShowsLoadingAndLoadsTheGame() {
        MenuController menu = Scenes.Menu();

        menu.LoadGame();

        Assert.True(menu.Loading.activeSelf);
        Assert.Equal("Game", SceneManager.loadedScene);
        // After the load no MenuController remains, so the menu scene has been replaced.
        Assert.Null(Object.FindObjectOfType<MenuController>());
    }

    [Fact]
    public void LevelLoaderKeepsTheMapThroughTheLoad() {
        LevelLoader loader = Make<LevelLoader>();
        loader.Map = new GameObject("Map");

        // A single 0.1 s frame is enough for the loader to load Game. The map stays active, and
        // the loader's own object ends up inactive.
        Run(0.1f);

        Assert.Equal("Game", SceneManager.loadedScene);
        Assert.True(loader.Map.activeInHierarchy);
        Assert.False(loader.gameObject.activeInHierarchy);
    }
}
