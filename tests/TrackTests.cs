/*
 * Checks rail nodes: which waypoints they give in each direction, that only platform nodes give
 * their Station, debug drawing of both ways, and how Subway collects the nodes beneath it.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class TrackTests : SceneTest {
    /// <summary>
    /// The reverse way runs opposite to the direct one, offset by 1 on x.
    /// </summary>
    static readonly Vector3[] direct = { new Vector3(0, 0, 0), new Vector3(0, 0, 10) };
    static readonly Vector3[] revers = { new Vector3(1, 0, 10), new Vector3(1, 0, 0) };

    static SubwayNode Node(NodeType type, Transform parent) {
        GameObject go = At(0, 0, 0, parent);
        go.SetActive(false);
        SubwayNode node = go.AddComponent<SubwayNode>();
        go.AddComponent<Station>();
        node.type = type;
        node.data = new RailData { DirectWayPoints = direct, ReversWayPoints = revers };
        // The source sits at local zero under a parent at (5, 0, 0), so the drawn lines are
        // shifted by 5 on x. The direct line runs from (5, 0, 0) to (5, 0, 10) and the reverse
        // line from (6, 0, 10) to (6, 0, 0).
        node.source = At(0, 0, 0, At(5, 0, 0).transform);
        go.SetActive(true);
        return node;
    }

    [Fact]
    public void NodesGiveTheirWaypointsAndOnlyPlatformsTheirStation() {
        SubwayNode platform = Node(NodeType.platform, null), track = Node(NodeType.track, null);

        Assert.Same(direct, platform.WayPointDirect);
        Assert.Same(platform.GetComponent<Station>(), platform.GetStation());
        Assert.Null(track.GetStation());

        // An inversed node swaps its two waypoint arrays.
        track.inversed = true;
        Assert.Same(revers, track.WayPointDirect);
        Assert.Same(direct, track.WayPointRevers);
    }

    [Fact]
    public void DrawLinesDrawsBothWaysEachFrame() {
        SubwayNode node = Node(NodeType.track, null);
        // With DrawLines off, a frame prints nothing.
        Assert.Equal("", Printed(() => Run(0.1f)));

        node.DrawLines = true;
        string lines = Printed(() => Run(0.1f));

        Assert.Contains("DrawLine (6, 0, 10) (6, 0, 0)", lines);
        Assert.Contains("DrawLine (5, 0, 0) (5, 0, 10)", lines);
    }

    [Fact]
    public void SubwayGathersTheNodesBelowIt() {
        Subway subway = Make<Subway>();
        SubwayNode first = Node(NodeType.track, subway.transform), second = Node(NodeType.platform, first.transform);

        Run(0.1f);

        // nodes is private, so it is read through reflection. The parent node must come before the
        // node nested under it.
        object nodes = typeof(Subway).GetField("nodes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(subway);
        Assert.Equal(new[] { first, second }, nodes);
    }
}
