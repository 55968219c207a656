// Stand-in for Futile, the 2D framework: one letter of a label. Nothing is drawn.
using UnityEngine;

/// <summary>
/// The rectangle one letter of a label covers, in the label's local coordinates.
/// </summary>
public class FLetterQuad
{
	public Rect rect;
}
