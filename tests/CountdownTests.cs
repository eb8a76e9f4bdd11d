/*
 * Timer.Init(65) shows "1 : 05", minutes then two-digit seconds. The test expects "0 : 01" and no
 * callback at 64.9 seconds, then the callback by 65.
 */
using UnityEngine.UI;
using Xunit;

public class CountdownTests : SceneTest {
    [Fact]
    public void TheTimerCountsDownAndCallsBackAtZero() {
        Timer timer = Make<Timer>();
        timer.label = Make<Text>();
        bool done = false;

        timer.Init(65, () => done = true);
        Assert.Equal("1 : 05", timer.label.text);
        Run(2);
        Assert.Equal("1 : 03", timer.label.text);
        Run(62.9f);
        Assert.Equal("0 : 01", timer.label.text);
        Assert.False(done);
        Run(0.1f);
        Assert.True(done);
    }
}
