/// <summary>
/// Rappresents the current state of a tween in the Go class
/// </summary>
public enum GoTweenState
{
    /// <summary>
    /// Running is 0, so an unset state reads as Running.
    /// </summary>
    Running,
    Paused,
    Complete,
    /// <summary>Killed and elegible for destruction</summary>
    Destroyed
}
