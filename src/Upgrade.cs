/*
 * One upgradeable stat. Value returns values[level], so level indexes both the value table and the
 * price table.
 */
using UnityEngine;

public class Upgrade {
    public int[] prices;
    public float[] values;
    public int level;
    public float Value { get { return values[level]; } }
}
