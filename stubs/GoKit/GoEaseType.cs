// Stand-in for the GoKit tween library: the ease curves the game uses.
public enum GoEaseType
{
    Linear,
    QuadIn,
    QuadOut,
    CubicOut
}
