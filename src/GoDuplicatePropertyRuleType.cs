/// <summary>What to do when a new tween for the same property is triggered?</summary>
public enum GoDuplicatePropertyRuleType
{
    /// <summary>No special behaviour (results in multiple tweens affecting the same property)</summary>
    None,
    /// <summary>Removes tween for previously running tweens for the same property</summary>
    RemoveRunningProperty,
    /// <summary>Prevent new tween if it targets the same property as another still running tween</summary>
    DontAddCurrentProperty
}
