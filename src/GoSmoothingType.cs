/// <summary>Path smoothing behaviour possible types</summary>
public enum GoSmoothingType
{
    /// <summary>Use Lerp</summary>
    Lerp,
    /// <summary>Use Slerp</summary>
    Slerp
}
