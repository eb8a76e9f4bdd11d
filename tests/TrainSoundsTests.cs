/*
 * Checks the order and timing of train sounds: opening and closing doors with their announcements,
 * and entering and leaving a station, which fades the tunnel sound and plays station sounds in
 * turn.
 */
using UnityEngine;
using Xunit;

public class TrainSoundsTests : SceneTest {
    readonly SoundController sounds;

    /// <summary>
    /// Each source is a separate AudioSource on its own object, so isPlaying and volume can be
    /// checked one by one.
    /// </summary>
    public TrainSoundsTests() {
        sounds = Make<SoundController>();
        sounds.doors_open = Make<AudioSource>();
        sounds.doors_close = Make<AudioSource>();
        sounds.doors_open_announce = Make<AudioSource>();
        sounds.doors_close_announce = Make<AudioSource>();
        sounds.tunnel = Make<AudioSource>();
        sounds.random_station = new AudioSource[] { Make<AudioSource>(), Make<AudioSource>() };
    }

    [Fact]
    public void OpeningPlaysTheDoorsThenTheAnnouncement() {
        // On opening, the door sound plays at once and the announcement follows within a second.
        sounds.OpenDoors();
        Assert.True(sounds.doors_open.isPlaying);
        Assert.False(sounds.doors_open_announce.isPlaying);

        Run(1);
        Assert.True(sounds.doors_open_announce.isPlaying);
    }

    [Fact]
    public void ClosingPlaysTheAnnouncementThenTheDoorsAndCallsBack() {
        bool closed = false;

        // On closing it is the other way round: the announcement plays first, and after 0.5 s the
        // door sound starts and the callback has run.
        sounds.CloseDoors(() => closed = true);
        Assert.True(sounds.doors_close_announce.isPlaying);
        Assert.False(sounds.doors_close.isPlaying || closed);

        Run(0.5f);
        Assert.True(sounds.doors_close.isPlaying && closed);
    }

    [Fact]
    public void AStationFadesTheTunnelAndPlaysItsSoundsInTurn() {
        // Three seconds after entering, the tunnel volume is below 0.03. Station sound 1 is
        // playing by 8 s and sound 0 by 47 s, not both at once.
        sounds.EnterStation();
        Run(3);
        Assert.True(sounds.tunnel.volume < 0.03f);
        Run(5);
        Assert.True(sounds.random_station[1].isPlaying);
        Assert.False(sounds.random_station[0].isPlaying);
        Run(39);
        Assert.True(sounds.random_station[0].isPlaying);

        sounds.LeaveStation();
        // Within three seconds of leaving, the tunnel volume is back above 0.47.
        Run(3);
        Assert.True(sounds.tunnel.volume > 0.47f);
    }
}
