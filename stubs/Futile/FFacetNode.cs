// Stand-in for Futile, the 2D framework: a node that would draw textured quads. Nothing is drawn.
using UnityEngine;

/// <summary>
/// Base of the nodes that draw: the shader and tint they would be drawn with.
/// </summary>
public class FFacetNode : FNode
{
	public FShader shader = FShader.Basic;
	public Color color = Color.white;
}
