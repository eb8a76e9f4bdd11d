/*
 * Drives the main menu through button callbacks. It loads saved data on Awake and shows gold. It
 * writes the chosen line, level and control setting into StaticData or PlayerPrefs before LoadGame
 * opens the Game scene. Choosing a line also builds that line's mission list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuController : MonoBehaviour {

    static bool first_time_in_menu=true;

    public static bool load_upgrade=false;

    public GameObject Start, Mode, Line, Level, Upgrades, Loading, SelectTrain;
    public LevelButton[] level_buttons;

    public GameObject warning;

    public Text[] goldObjects;

    public string URL;

    public GameObject[] line_groups;

    [Header("Missions")]
    public Sprite[] missionUsaSprites;
    public  Sprite[] missionEngSprites;
    public  Sprite[] missionJapSprites;

    public void Awake () {
        // Init returns early after its first call, so coming back to the menu keeps the in-memory
        // progress.
        StaticData.Init();
        first_time_in_menu=false;
        
        load_upgrade=false;

        RenderSettings.skybox.SetColor("_Tint", new Color(0.5f, 0.5f, 0.5f));
        RenderSettings.ambientLight=new Color(0.5f, 0.5f, 0.5f);
        GoldUpgrade();
    }

    public void GoldUpgrade() {
        foreach (var item in goldObjects) {
            item.text=StaticData.gold.ToString();
        }
    }

    public void LoadLevel(LevelButton sender) {
            StaticData.CurrentLevel=sender.id;
    }

    /// <summary>
    /// Must run before any mission is read with GetMission, because it fills the mission array for
    /// this line.
    /// </summary>
    public void SetLine(int line_number) {
        StaticData.CurrentLine=line_number;
        StaticData.SetMissions();
    }

    /// <summary>
    /// Level 0 marks a free ride. The menu goes straight from the line panel to upgrades without
    /// showing the level list.
    /// </summary>
    public void LoadFreeRide(int line) {
        Debug.Log("LOAD FREE RIDE");
        StaticData.CurrentLevel=0;
        StaticData.CurrentLine=line;
        Line.SetActive(false);
        Upgrades.SetActive(true);
    }

    public void LoadGame() {
        Loading.SetActive(true);
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// ContextMenu lets this run from the component's menu in the editor. It deletes every saved
    /// key, so the next Load in a fresh session writes the defaults.
    /// </summary>
    [ContextMenu("Clear")]
    public void Clear() {
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("Game");
    }
    /// <summary>
    /// Index of the visible group in line_groups, starting at the first group.
    /// </summary>
    int line_id=0;
    /// <summary>
    /// Hides the current group and shows the next one, and disables the sender on reaching the last
    /// group. With three groups, one click from group 0 shows group 1, and a second click shows
    /// group 2 and disables the button.
    /// </summary>
    public void NextLines(Button sender) {
        line_id++;
        if(line_id==line_groups.Length-1) {
            sender.interactable=false;
        }
        line_groups[line_id-1].SetActive(false);
        line_groups[line_id].SetActive(true);
    }

    /// <summary>
    /// Mirror of NextLines: steps back one group and disables the sender on reaching group 0.
    /// </summary>
    public void PrevLines(Button sender) {
        line_id--;
        if(line_id==0) {
            sender.interactable=false;
        }
        line_groups[line_id+1].SetActive(false);
        line_groups[line_id].SetActive(true);
    }

    public void FreeGames() {
        Application.OpenURL(URL);
    }

    public void ChooseSetting(int i) {
        PlayerPrefs.SetInt(StaticData.controls, i);
    }
}
