/*
 * Checks that a looping source ramps its volume up from zero after Play and ramps it down after
 * Stop, stopping only once it is silent.
 */
using DigitalRuby.RainMaker;
using UnityEngine;
using Xunit;

public class LoopingSoundTests : SceneTest {
    [Fact]
    public void PlayFadesInFromSilenceAndStopFadesOut() {
        LoopingAudioSource loop = new LoopingAudioSource(Make<SelectTrainMenu>(), new AudioClip());
        Assert.True(loop.AudioSource.loop);
        Assert.False(loop.AudioSource.isPlaying);

        loop.Play(0.8f);
        Assert.Equal(0, loop.AudioSource.volume);
        Run(0.1f);
        loop.Update();
        // Play(0.8f) starts at volume 0, and after one 0.1 s frame the volume is 0.08, a tenth of
        // the target.
        Assert.Equal(0.08f, loop.AudioSource.volume, 3);

        loop.Stop();
        Run(0.1f);
        loop.Update();
        Assert.True(loop.AudioSource.isPlaying && loop.AudioSource.volume < 0.08f);
        // A single frame of one second finishes the fade, so the next Update stops the source.
        Engine.RunFrames(1, 1);
        loop.Update();
        Assert.False(loop.AudioSource.isPlaying);
    }
}
