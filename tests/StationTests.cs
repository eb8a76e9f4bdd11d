/*
 * Checks a platform station: how it spreads waiting passengers over its spots, boards them through
 * the doors until they close, and which exit point, camera mount, stop sign and stop waypoint each
 * side uses.
 */
using UnityEngine;
using Xunit;

public class StationTests : SceneTest {
    /// <summary>
    /// Gives count fresh spots, each on its own object.
    /// </summary>
    static PassangerSpot[] Spots(int count) {
        PassangerSpot[] spots = new PassangerSpot[count];
        for (int i = 0; i < count; i++) {
            spots[i] = Make<PassangerSpot>();
        }
        return spots;
    }

    readonly Station station;

    /// <summary>
    /// The fields are filled while the object is inactive, and it is activated only at the end, so
    /// the components start with all of them set.
    /// </summary>
    public StationTests() {
        GameObject go = At(100, 0, 0);
        go.SetActive(false);
        SubwayNode node = go.AddComponent<SubwayNode>();
        node.type = NodeType.platform;
        // The direct waypoints run along z at 0, 10 and 20.
        node.data = new RailData { DirectWayPoints = new Vector3[] { new Vector3(0, 0, 0), new Vector3(0, 0, 10), new Vector3(0, 0, 20) } };
        station = go.AddComponent<Station>();
        station.platform_at_right = true;
        station.direct_spots = Spots(4);
        station.revers_spots = Spots(2);
        // The stop sign's z of 12 lies nearest the waypoint at z 10, so NearestToStopWp(true) is
        // expected to return index 1.
        station.direct_stop = At(100, 0, 12);
        station.revers_exit_point = At(0, 0, 0);
        station.direct_cam_trans = At(100, 5, 0).transform;
        go.SetActive(true);
    }

    [Fact]
    public void PassengersBoardThroughThePlatformSideDoorsUntilTheyClose() {
        // 42 passengers on the direct side leave 10 on each of the four direct spots.
        station.InitSpots(true, 42);
        Assert.All(station.direct_spots, spot => Assert.Equal(10, spot.count));
        MainTrain train = Make<MainTrain>();
        train.left_doors = new Transform[2];
        train.right_doors = new Transform[3];

        // The platform is on the right, and each spot drops by three in each of the two time
        // windows: 10 to 7 after 0.9 s, then to 4 after another second.
        station.GoToTrain(true, train);
        Run(0.9f);
        Assert.All(station.direct_spots, spot => Assert.Equal(7, spot.count));
        Run(1);
        Assert.All(station.direct_spots, spot => Assert.Equal(4, spot.count));

        // Once the doors close, three more seconds take nobody off the spots.
        station.DoorsClosed(true);
        Run(3);
        Assert.All(station.direct_spots, spot => Assert.Equal(4, spot.count));
    }

    [Fact]
    public void FewerPassengersThanSpotsTakeOneSpotEach() {
        // A single passenger goes to the first reverse spot and leaves the second empty.
        station.InitSpots(false, 1);

        Assert.Equal(1, station.revers_spots[0].count);
        Assert.Equal(0, station.revers_spots[1].count);
    }

    [Fact]
    public void TheSideSetsTheExitCameraStopSignAndStopWaypoint() {
        // FreeRide is needed because GetExitPoint writes the exit into the game's
        // currentGetOutPosition.
        MainController game = FreeRide();
        Transform camera = At(0, 0, 0).transform;

        station.GetExitPoint(false);
        // With true the camera is parented to direct_cam_trans and moved to its world position
        // (100, 5, 0).
        station.ActivateStationCamera(true, camera);
        station.SetStopSignal(false, true);

        Assert.Same(station.revers_exit_point.transform, game.currentGetOutPosition);
        Assert.Same(station.direct_cam_trans, camera.parent);
        Assert.Equal(new Vector3(100, 5, 0), camera.position);
        Assert.Equal(1, station.NearestToStopWp(true));
        Assert.False(station.direct_stop.activeSelf);
    }
}
