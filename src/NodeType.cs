/// <summary>
/// Two kinds of node: a piece of track or a platform.
/// </summary>
public enum NodeType {
	track,
	platform
}
