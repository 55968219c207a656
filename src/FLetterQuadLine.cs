using UnityEngine;

/// <summary>
/// Use for creating lines in labels.  To create a label, first create a vector of
/// quad lines.  A quad line contains an array of precreated quads and a count of
/// the number of quads to use.  The array is preallocated for the maximum number
/// of quads to use in the line.  The bounds represent the position of the line,
/// and the size of the line in metres.
/// </summary>
public struct FLetterQuadLine
{
	/// <summary>
	/// 
	/// </summary>
	public Rect bounds;

	/// <summary>
	/// 
	/// </summary>
	public int letterCount;

	/// <summary>
	/// 
	/// </summary>
	public FLetterQuad[] quads;
}
