// Stand-in for Futile, the 2D framework: a named shader. Nothing is drawn.

/// <summary>
/// The shaders a facet node can be drawn with.
/// </summary>
public class FShader
{
	public static readonly FShader Basic = new FShader();
	public static readonly FShader AdditiveColor = new FShader();
}
