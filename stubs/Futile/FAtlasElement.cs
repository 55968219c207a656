// Stand-in for Futile, the 2D framework: an image in a texture atlas. Nothing is drawn.
using UnityEngine;

/// <summary>
/// A named image of an atlas, sourceSize points large.
/// </summary>
public class FAtlasElement
{
	public string name;
	public Vector2 sourceSize;
}
