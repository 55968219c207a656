// Stand-in for Futile, the 2D framework: a named shader. Nothing is drawn.

/// <summary>
/// The shaders a facet node can be drawn with.
/// </summary>
public class FShader
{
	public static readonly FShader Basic = new FShader("Basic");
	public static readonly FShader Normal = Basic;
	public static readonly FShader AdditiveColor = new FShader("AdditiveColor");

	public readonly string name;

	public FShader(string name)
	{
		this.name = name;
	}
}
