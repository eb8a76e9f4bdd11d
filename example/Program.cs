/*
 * Drives the menu and game objects from the command line. The first argument picks the line and
 * the second picks the mission; both are 1-based and default to 1. Frames are advanced by hand
 * between steps, since Start and Update reach behaviours only inside Engine.RunFrames. The run
 * stops early, with a message, when the chosen line or mission button is not interactable.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the engine's part: builds the Menu scene, clicks through it as a player would, then
// builds the Game scene that the menu loads and clicks through the briefing.
int line = args.Length > 0 ? int.Parse(args[0]) : 1;
int mission = args.Length > 1 ? int.Parse(args[1]) : 1;
const float frame = 0.02f;

MenuController menu = Scenes.Menu();
// One frame runs first, so each menu behaviour has had Start before the gold label is read.
Engine.RunFrames(1, frame);
Console.WriteLine("Gold: " + menu.goldObjects[0].text);

LineButton chosen = null;
foreach (LineButton button in menu.line_groups[0].transform.GetComponentsInChildren<LineButton>()) {
    Console.WriteLine("Line " + button.id + ": " + (button.GetComponent<Button>().interactable ? "open" : "locked"));
    if (button.id == line) chosen = button;
}
if (chosen == null || !chosen.GetComponent<Button>().interactable) {
    Console.WriteLine("Line " + line + " is locked");
    return;
}
menu.SetLine(line);
menu.Line.SetActive(false);
menu.Level.SetActive(true);

foreach (LevelButton button in menu.level_buttons) {
    Console.WriteLine(button.label.text + ": " + (button.button.interactable ? "open" : "locked"));
}
// mission is 1-based: mission 3 reads level_buttons[2], and any number outside 1 to 10 throws.
LevelButton picked = menu.level_buttons[mission - 1];
if (!picked.button.interactable) {
    Console.WriteLine("Mission " + mission + " is locked");
    return;
}
menu.LoadLevel(picked);
Mission current = StaticData.GetMission(StaticData.CurrentLevel);
Console.WriteLine("Line " + StaticData.CurrentLine + ", mission " + StaticData.CurrentLevel + ": " + current.station_start + " to " + current.station_finish);

menu.LoadGame();
Engine.RunFrames(1, frame);
Console.WriteLine("Loading " + SceneManager.loadedScene);

MainController game = Scenes.Game();
Engine.RunFrames(1, frame);
while (game.tutorial.gameObject.activeSelf) {
    Console.WriteLine(game.tutorial.missionLabel.text + ": " + game.tutorial.label.text);
    game.tutorial.Click();
    Engine.RunFrames(1, frame);
}
// MainController.Start sets timeScale to 0, and Resume sets it back to 1.
Console.WriteLine(Time.timeScale == 1 ? "The game runs again" : "The game is still held");
