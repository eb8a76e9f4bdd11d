/*
 * Checks that a speed limit sign flashes, and that while the train stays over the limit it keeps
 * firing OnBrake until the sign is hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SpeedLimitTests : SceneTest {
    [Fact]
    public void AfterTenSecondsOfFlashingSpeedingBrakes() {
        // FreeRide supplies the MainController whose kmh the sign compares against the limit.
        MainController game = FreeRide();
        GameObject go = new GameObject("Speed limit");
        go.SetActive(false);
        SpeedLimit limit = go.AddComponent<SpeedLimit>();
        limit.the_sign = At(0, 0, 0, go.transform);
        limit.label = Make<Text>();
        int brakes = 0;
        limit.OnBrake += () => brakes++;
        game.kmh = 80;

        limit.Activate();
        // The label shows one of the values listed in SpeedTypes.
        Assert.Contains(float.Parse(limit.label.text), limit.SpeedTypes);
        Run(0.5f);
        Assert.False(limit.the_sign.activeSelf);
        // Nothing brakes within the first ten seconds. During the next 0.5 s, which is five 0.1 s
        // frames, OnBrake fires five times: once per frame at 80 km/h.
        Run(9.5f);
        Assert.Equal(0, brakes);
        Run(0.5f);
        Assert.Equal(5, brakes);

        // At 30 km/h the count stays at 5.
        game.kmh = 30;
        Run(0.5f);
        Assert.Equal(5, brakes);

        game.kmh = 80;
        // After Hide, even 80 km/h adds no brakes and the sign stays off.
        limit.Hide();
        Run(0.5f);
        Assert.Equal(5, brakes);
        Assert.False(limit.the_sign.activeSelf);
    }
}
