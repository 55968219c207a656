/// <summary>What type of update should be applied to a tween</summary>
public enum GoUpdateType
{
    /// <summary>Default Unity Update</summary>
    Update,
    /// <summary>Default Unity Late Update</summary>
    LateUpdate,
    /// <summary>Default Unity Fixed Update</summary>
    FixedUpdate,
    /// <summary>Update independent from Unity's timeScale (so it can be used to tween a timeScale too)</summary>
    TimeScaleIndependentUpdate
}
