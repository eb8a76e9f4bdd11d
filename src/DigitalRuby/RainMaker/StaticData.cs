/*
 * Holds the game's shared progress state in static fields: gold, the last level reached per region
 * and line, the chosen line, level and train, per-train upgrade tables and the current line's
 * mission list. Init must run first, and it builds the upgrade tables before Load, because Load
 * copies each saved train's upgrade levels into those tables. Save and Load map the fields to
 * PlayerPrefs keys, and each train is stored as one comma-separated string. SetMissions replaces
 * the mission array according to CurrentLine, and GetMission reads from it. LoopingAudioSource,
 * also defined here, fades a looped clip's volume toward a target each frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class StaticData {

    /// <summary>
    /// Init sets this after the first load, so later Init calls, such as the one in each menu
    /// Awake, return at once and keep the in-memory progress.
    /// </summary>
    public static bool Loaded=false;

    public static int gold;
    public static int LastLevel=1;
    public static int LastUsLevel=1;
    public static int LastUkLevel=1;
    public static int LastJapLevel=1;
    /// <summary>
    /// Set from the pressed level button's id, or to zero for a free ride.
    /// </summary>
    public static int CurrentLevel=0;

    /// <summary>
    /// Highest unlocked line: line buttons with a larger id are shown locked. Load reads it with a
    /// default of 1.
    /// </summary>
    public static int LastLine=1;
    public static int CurrentLine=1;
    /// <summary>
    /// Index into both trains and Upgrades. The upgrade screen reads and changes the entries at
    /// this index.
    /// </summary>
    public static int SelectedTrain=0;
    /// <summary>
    /// One upgrade table per train slot, indexed like trains. Init creates ten, while Load only
    /// touches the first trains.Length entries.
    /// </summary>
    public static List<Dictionary<UpgradeType, Upgrade>> Upgrades;

    public static Dictionary<string, Achivment> achivments;

    /// <summary>
    /// Null until SetMissions runs with CurrentLine set to 1, 2 or 3.
    /// </summary>
    static Mission[] missions;

    /// <summary>
    /// Three starting trains, all marked bought and given the same base values. Save writes each
    /// one under "Train" plus its index, so the array order decides which saved string each train
    /// gets back.
    /// </summary>
    public static TrainInfo [] trains = new TrainInfo[] { new TrainInfo(1, 1, 5, "YC-112 Ray") {bought = true} , new TrainInfo(1, 1, 5, "RR-155 Rocket") {bought = true}, new TrainInfo(1, 1, 5, "CTV-5 Citizen") { bought = true } };

    public static bool first_time=true;

    /// <summary>
    /// PlayerPrefs key names. Renaming one makes existing saves read that value as missing, which
    /// GetInt returns as zero.
    /// </summary>
    const string _gold="gold";
    const string _level="level";
    const string _usLevel="usLevel";
    const string _ukLevel="gerLevel";
    const string _japLevel="ukLevel";
    const string _first_time="first time";
    const string _engine="engine";
    const string _brakes="brakes";
    const string _capacity="capacity";
    public const string controls = "controls";

    /// <summary>
    /// Order matters here: InitUpgrades must create the tables before Load writes saved levels into
    /// them.
    /// </summary>
    public static void Init() {
        if(Loaded)return;
        InitUpgrades();
        Load();
        Loaded=true;
    }

    /// <summary>
    /// Mission IDs start at 1, so ID 1 returns missions[0]. SetMissions must have run before this
    /// is called.
    /// </summary>
    public static Mission GetMission(int ID) {
        return missions[ID-1];
    }

    /// <summary>
    /// Each read returns a new dictionary with new Upgrade objects, so every train gets its own
    /// levels rather than sharing one object. Each item starts at level 0, and prices[level] is the
    /// cost of the next step.
    /// </summary>
    static Dictionary<UpgradeType, Upgrade> default_upgrade_obj {
        get {
            Dictionary<UpgradeType, Upgrade> upgrade_pack=new Dictionary<UpgradeType, Upgrade>();
            upgrade_pack.Add(UpgradeType.Engine, new Upgrade { prices=new int[] { 30, 40, 50, 60, 70, 80, 90, 100, 110, 120 }, values=new float[] { 0, 10, 15, 20, 25, 30, 35, 40, 45, 50 }, level=0 });
            upgrade_pack.Add(UpgradeType.Brakes, new Upgrade { prices=new int[] { 30, 40, 50, 60, 70, 80, 90, 100, 110, 120 }, values=new float[] { 0, 10, 15, 20, 25, 30, 35, 40, 45, 50 }, level=0 });
            upgrade_pack.Add(UpgradeType.Capacity, new Upgrade { prices=new int[] { 30, 40, 50, 60, 70, 80, 90, 100, 110, 120 }, values=new float[] { 5, 7, 9, 11, 13, 15, 16, 17, 18, 19, 20 }, level=0 });
            return upgrade_pack;
        }
    }

    static void InitUpgrades() {
        Upgrades=new List<Dictionary<UpgradeType, Upgrade>>();
        // Ten slots, each filled by a separate call to default_upgrade_obj.
        for (int i=0;i<10;i++) {
            Upgrades.Add(default_upgrade_obj);
        }
    }


    /// <summary>
    /// Chooses the ten missions for the line in CurrentLine, which must be 1, 2 or 3. Any other
    /// value leaves the previous array in place. Options not set in an initializer keep their false
    /// or zero defaults.
    /// </summary>
    public static void SetMissions() {
        switch (CurrentLine) {
            case 1:
                missions=new Mission[] {
                    new Mission("Pelham Bay Park", "Buhre Avenue", 60){just_reach=true,can_ignore_stations=true},
                    new Mission("Pelham Bay Park", "Buhre Avenue", 70){can_ignore_stations=true},
                    new Mission("Pelham Bay Park", "Buhre Avenue", 75){time_limit_challenge=true,time_limit=120,can_ignore_stations=true},
                    new Mission("Pelham Bay Park", "Middletown Road", 90){can_ignore_stations=false},
                    new Mission("Middletown Road", "Westchester Yard", 90){time_limit_challenge=true,time_limit=120,can_ignore_stations=true},
                    new Mission("Zerega Avenue", "Castle Hill Avenue", 100){max_speed_challenge=true,max_speed=70,can_ignore_stations=true },
                    new Mission("Castle Hill Avenue", "Elder Avenue", 110){can_ignore_stations=false},
                    new Mission("Westchester Yard", "St. Lawrence Avenue", 130){can_ignore_stations=false},
                    new Mission("Pelham Bay Park", "Whitlock Avenue", 150){can_ignore_stations=false},
                    new Mission("Zerega Avenue", "Longwood Avenue", 170){can_ignore_stations=false},
                };
                break;
            case 2:
                missions=new Mission[] {
                    new Mission("Walthamstow Central", "Northumberland Park Depot", 90){can_ignore_stations=false},
                    new Mission("Walthamstow Central", "Blackhorse Road", 95){max_speed_challenge=true,max_speed=70,can_ignore_stations=true},
                    new Mission("Northumberland Park Depot", "Tottenham Hale", 100){can_ignore_stations=true,time_limit_challenge=true,time_limit=120},
                    new Mission("Blackhorse Road", "Seven Sisters", 110){can_ignore_stations=false},
                    new Mission("Northumberland Park Depot", "Highbury & Islington", 120){can_ignore_stations=false},
                    new Mission("Tottenham Hale", "King's Cross St. Pancras", 140){can_ignore_stations=false},
                    new Mission("Finsbury Park", "Highbury & Islington", 140){max_speed_challenge=true,max_speed=70},
                    new Mission("Euston", "Warren Street", 160){time_limit_challenge=true,time_limit=60,can_ignore_stations=true},
                    new Mission("Oxford Circus", "River Thames", 180){time_limit_challenge=true,time_limit=60,can_ignore_stations=true},
                    new Mission("Pimlico", "River Thames", 210){can_ignore_stations=true},
                };
                break;
            case 3:
                missions=new Mission[] {
                    new Mission("Meguro", "Shirokane-Takanawa", 130){can_ignore_stations=false},
                    new Mission("Meguro", "Shirokanedai", 145){max_speed_challenge=true,max_speed=70,can_ignore_stations=true},
                    new Mission("Shirokane-Takanawa", "Mita", 160){can_ignore_stations=true,time_limit_challenge=true,time_limit=60},
                    new Mission("Shibakōen", "Ōtemachi", 170){can_ignore_stations=false},
                    new Mission("Ōtemachi", "Hakusan", 180){can_ignore_stations=false},
                    new Mission("Mita", "Jimbōchō", 200){can_ignore_stations=false},
                    new Mission("Hibiya", "Ōtemachi", 215){max_speed_challenge=true,max_speed=70,can_ignore_stations=true},
                    new Mission("Sugamo", "Nishi-Sugamo", 230){time_limit_challenge=true,time_limit=60,can_ignore_stations=true},
                    new Mission("Sengoku", "Motohasunuma", 250){can_ignore_stations=false},
                    new Mission("Hasune", "Nishidai", 270){can_ignore_stations=false,time_limit_challenge=true,time_limit=30}
                };
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The first_time flag is stored as 1 or 0. Upgrade levels are saved through each train's
    /// string rather than from Upgrades, so callers must keep the two in step, as
    /// UpgradeItem.BuyClick does.
    /// </summary>
    public static void Save() {
  
        PlayerPrefs.SetInt(_gold, gold);
        PlayerPrefs.SetInt(_level, LastLevel);
        PlayerPrefs.SetInt(_usLevel, LastUsLevel);
        PlayerPrefs.SetInt(_ukLevel, LastUkLevel);
        PlayerPrefs.SetInt(_japLevel, LastJapLevel);
        PlayerPrefs.SetInt("line", LastLine);
        PlayerPrefs.SetInt(_first_time, first_time?1:0);
        for (int i = 0; i < trains.Length; i++)
        {
            PlayerPrefs.SetString("Train" + i, trains[i].SaveInStr());
        }
    }

    /// <summary>
    /// Resets the level counters, gold and first_time, but leaves trains and LastLine unchanged. It
    /// then saves, so the gold key exists and the next Load reads the stored values.
    /// </summary>
    public static void LoadDefault() {
        LastLevel=1;
        LastUsLevel=1;
        LastUkLevel=1;
        LastJapLevel=1;
        gold=0;
        first_time=true;
        Save();
    }

    /// <summary>
    /// A missing gold key means nothing has been saved yet, so defaults are written instead of
    /// reading the other keys.
    /// </summary>
    public static void Load() {

        if(!PlayerPrefs.HasKey(_gold)) {
            LoadDefault();return;
        }

        LastLevel=PlayerPrefs.GetInt(_level);
        LastUsLevel=PlayerPrefs.GetInt(_usLevel);
        LastUkLevel=PlayerPrefs.GetInt(_ukLevel);
        LastJapLevel=PlayerPrefs.GetInt(_japLevel);
        gold=PlayerPrefs.GetInt(_gold);
        LastLevel=PlayerPrefs.GetInt(_level);
        LastLine=PlayerPrefs.GetInt("line", 1);
        first_time=PlayerPrefs.GetInt(_first_time)==1;
        // Each saved string restores its train, and then the train's three levels are copied into
        // the matching Upgrades table, so prices and values on the upgrade screen follow the save.
        for (int i = 0; i < trains.Length; i++)
        {
            trains[i].LoadFromStr(PlayerPrefs.GetString("Train" + i));
            Upgrades[i][UpgradeType.Engine].level = trains[i].upgrade_level[UpgradeType.Engine];
            Upgrades[i][UpgradeType.Brakes].level = trains[i].upgrade_level[UpgradeType.Brakes];
            Upgrades[i][UpgradeType.Capacity].level = trains[i].upgrade_level[UpgradeType.Capacity];
        }
    }
}

namespace DigitalRuby.RainMaker
{
    /// <summary>
    /// Adds its own AudioSource to the script's GameObject and fades it. Play and Stop only set the
    /// target volume, and Update must be called every frame to move the actual volume toward it.
    /// </summary>
    public class LoopingAudioSource
    {
        public AudioSource AudioSource { get; private set; }
        /// A value between 0 and 1
        public float TargetVolume { get; private set; }

        /// <summary>Create a looping audio source</summary>
        /// <param name="script">Any script, this is used to grab the game object and should be attached to the same object you are playing audio on</param>
        /// <param name="clip">Audio clip to play</param>
        public LoopingAudioSource(MonoBehaviour script, AudioClip clip)
        {
            // A new component is added for each instance, so every instance owns a separate
            // source.
            AudioSource = script.gameObject.AddComponent<AudioSource>();
            AudioSource.loop = true;
            AudioSource.clip = clip;
            AudioSource.Stop();
            TargetVolume = 1.0f;
        }

        /// <summary>Play</summary>
        /// <param name="targetVolume">Volume to play at, between 0 and 1</param>
        public void Play(float targetVolume)
        {
            // A source that is not already playing starts silent, so Update fades it in rather
            // than jumping to full volume. One that is already playing keeps its current volume.
            if (!AudioSource.isPlaying)
            {
                AudioSource.volume = 0.0f;
                AudioSource.Play();
            }

            TargetVolume = targetVolume;
        }

        /// <summary>Stop</summary>
        public void Stop()
        {
            // Does not stop the sound at once: Update fades it down and stops the source when the
            // volume reaches 0.
            TargetVolume = 0.0f;
        }

        /// <summary>Update</summary>
        public void Update()
        {
            if (AudioSource.isPlaying)
            {
                // Moves the volume by a fraction of the remaining gap equal to Time.deltaTime.
                // With 0.02 s frames it goes from 0 toward 1 as 0.02, then 0.0396, so each step
                // shrinks as the volume nears the target.
                float newVolume = Mathf.Lerp(AudioSource.volume, TargetVolume, Time.deltaTime);
                AudioSource.volume = newVolume;
                // Uses an exact comparison, so the source is stopped only when the value becomes
                // exactly 0.
                if (newVolume == 0.0f)
                {
                    AudioSource.Stop();
                }
            }
        }
    }
}
