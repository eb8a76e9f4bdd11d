using UnityEngine;

/// <summary>
/// The head car of the train.
/// </summary>
public class MainTrain : Train {
}
