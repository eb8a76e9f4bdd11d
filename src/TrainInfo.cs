/*
 * Holds one train's base stats and its bought upgrade levels for each UpgradeType. It converts the
 * levels and the bought flag to and from a comma-separated string for PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrainInfo {
    public Dictionary<UpgradeType, float> base_val;
    public Dictionary<UpgradeType, int> upgrade_level;
    public int price;
    public bool bought;
    public string trainName;
    /// <summary>
    /// Chains to the main constructor with zero stats and an empty name.
    /// </summary>
    public TrainInfo() : this(0, 0, 0, string.Empty) {}
    public TrainInfo(float speed, float brakes, float capa, string name)
    {
        base_val = new Dictionary<UpgradeType, float>();
        base_val.Add(UpgradeType.Engine, speed);
        base_val.Add(UpgradeType.Brakes, brakes);
        base_val.Add(UpgradeType.Capacity, capa);
        upgrade_level = new Dictionary<UpgradeType, int>();
        upgrade_level.Add(UpgradeType.Engine, 0);
        upgrade_level.Add(UpgradeType.Brakes, 0);
        upgrade_level.Add(UpgradeType.Capacity, 0);
        trainName = name;
    }

    /// <summary>
    /// Fields are written in the order engine, brakes, capacity, bought, for example "2,0,1,True".
    /// LoadFromStr reads by the same positions, so the two methods must change together.
    /// </summary>
    public string SaveInStr()
    {
        return string.Format("{0},{1},{2},{3}",
            upgrade_level[UpgradeType.Engine],
            upgrade_level[UpgradeType.Brakes],
            upgrade_level[UpgradeType.Capacity],
            bought);
    }
    /// <summary>
    /// Expects at least four comma-separated fields. int.Parse and bool.Parse throw on text they
    /// cannot read. base_val, price and trainName are left unchanged.
    /// </summary>
    public void LoadFromStr(string str)
    {
        string[] data = str.Split(new char[] { ',' });
        upgrade_level[UpgradeType.Engine] = int.Parse(data[0]);
        upgrade_level[UpgradeType.Brakes] = int.Parse(data[1]);
        upgrade_level[UpgradeType.Capacity] = int.Parse(data[2]);
        bought = bool.Parse(data[3]);
    }
}
