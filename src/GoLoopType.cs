/// <summary>
/// Loop modes: restart each cycle from the start, or ping-pong.
/// </summary>
public enum GoLoopType {
    RestartFromBeginning,
    PingPong
}
