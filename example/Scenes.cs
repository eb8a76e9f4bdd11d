/*
 * Each scene root is made inactive before any component is added, so the stub's AddComponent sends
 * no Awake or OnEnable while fields are still unset. Activating the root last delivers those
 * messages once, to every object that is then active in the hierarchy. Children made inactive stay
 * silent until code activates them. Start arrives later, with the first Engine.RunFrames.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of the Menu and Game scenes in code, as the scene files would hold them.
/// Sprites are blank placeholders.
/// </summary>
public static class Scenes {

    /// <summary>
    /// The object is parented before its flag is applied. Under an inactive root, no message is
    /// sent either way.
    /// </summary>
    static GameObject Child(GameObject parent, string name, bool active = true) {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Builds ten sprites named by line and 1-based number, such as "Japan mission 10" for i = 9.
    /// </summary>
    static Sprite[] MissionSprites(string line) {
        Sprite[] sprites = new Sprite[10];
        for (int i = 0; i < sprites.Length; i++) {
            sprites[i] = new Sprite { name = line + " mission " + (i + 1) };
        }
        return sprites;
    }

    public static MenuController Menu() {
        GameObject root = new GameObject("Menu");
        root.SetActive(false);
        MenuController menu = root.AddComponent<MenuController>();
        menu.Start = Child(root, "Start", false);
        menu.Mode = Child(root, "Mode", false);
        menu.Line = Child(root, "Line");
        menu.Level = Child(root, "Level", false);
        menu.Upgrades = Child(root, "Upgrades", false);
        menu.Loading = Child(root, "Loading", false);
        menu.SelectTrain = Child(root, "SelectTrain", false);
        Text gold = Child(root, "Gold").AddComponent<Text>();
        menu.goldObjects = new Text[] { gold };
        menu.missionUsaSprites = MissionSprites("USA");
        menu.missionEngSprites = MissionSprites("England");
        menu.missionJapSprites = MissionSprites("Japan");

        // Lines 1 to 3 in the first group, the free-ride button in the second.
        menu.line_groups = new GameObject[] { Child(menu.Line, "Lines"), Child(menu.Line, "Free ride", false) };
        // i / 3 puts buttons 1 to 3 (i = 0, 1, 2) in the first group and button 4 (i = 3) in the
        // second, and only that last button has isFreeRide set.
        for (int i = 0; i < 4; i++) {
            GameObject go = Child(menu.line_groups[i / 3], "Line button " + (i + 1), false);
            go.AddComponent<Button>();
            Child(go, "Label").AddComponent<Text>();
            Child(go, "Flag").AddComponent<Image>();
            Child(go, "Lock").AddComponent<Image>();
            LineButton line = go.AddComponent<LineButton>();
            line.id = i + 1;
            line.isFreeRide = i == 3;
            // img is an Image on the button's own object, apart from the Image components on the
            // Flag and Lock children.
            line.img = go.AddComponent<Image>();
            line.close = new Sprite { name = "close" };
            line.open = new Sprite { name = "open" };
            go.SetActive(true);
        }

        menu.level_buttons = new LevelButton[10];
        for (int i = 0; i < menu.level_buttons.Length; i++) {
            GameObject go = Child(menu.Level, "Mission button " + (i + 1));
            LevelButton level = go.AddComponent<LevelButton>();
            level.button = go.AddComponent<Button>();
            // All ten missions start locked here, and Program.cs refuses a mission whose button is
            // still not interactable.
            level.button.interactable = false;
            level.block_image = Child(go, "Block").AddComponent<Image>();
            level.label = Child(go, "Label").AddComponent<Text>();
            Child(go, "Picture").AddComponent<Image>();
            menu.level_buttons[i] = level;
        }

        // Makes one item per UpgradeType value in declaration order, so child 0 is the Engine
        // item. Every item shares the gold Text as money.
        foreach (UpgradeType type in Enum.GetValues(typeof(UpgradeType))) {
            GameObject go = Child(menu.Upgrades, type.ToString());
            UpgradeItem item = go.AddComponent<UpgradeItem>();
            item.type = type;
            item.level_label = Child(go, "Level").AddComponent<Text>();
            item.price_label = Child(go, "Price").AddComponent<Text>();
            item.buy_button = Child(go, "Buy");
            item.money = gold;
        }

        root.SetActive(true);
        return menu;
    }

    /// <summary>
    /// The Tutorial panel starts inactive. On the first frame, MainController.Start sets timeScale
    /// to 0 and calls tutorial.Init.
    /// </summary>
    public static MainController Game() {
        GameObject root = new GameObject("Game");
        root.SetActive(false);
        MainController main = root.AddComponent<MainController>();
        GameObject panel = Child(root, "Tutorial", false);
        main.tutorial = panel.AddComponent<Tutorial>();
        main.tutorial.label = Child(panel, "Label").AddComponent<Text>();
        main.tutorial.missionLabel = Child(panel, "Mission").AddComponent<Text>();
        root.SetActive(true);
        return main;
    }
}
