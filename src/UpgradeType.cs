/// <summary>
/// Three upgrade kinds; Scenes.cs builds one upgrade item for each.
/// </summary>
public enum UpgradeType {
    Engine,
    Brakes,
    Capacity
}
