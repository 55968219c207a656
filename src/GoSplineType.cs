/// <summary>Path Type possible types</summary>
public enum GoSplineType
{
    /// <summary>
    /// StraightLine is 0, so it is the default spline type.
    /// </summary>
    StraightLine,
    QuadraticBezier,
    CubicBezier,
    CatmullRom
}
