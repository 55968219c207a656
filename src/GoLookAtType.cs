/// <summary>LookAt behaviour possible type</summary>
public enum GoLookAtType {
    /// <summary>
    /// None is 0, so it is the default for an unset field.
    /// </summary>
    None,
    NextPathNode,
    TargetTransform
}
