/// <summary>Shake behaviour possible types</summary>
[System.Flags]
public enum GoShakeType
{
    /// <summary>
    /// The values are powers of two so they combine. For example, Position | Scale is 3.
    /// </summary>
    Position = 1,
    Scale = 2,
    Eulers = 4
}
