using UnityEngine;

/// <summary>
/// 
/// </summary>
public enum ElementStyle
{
	/// <summary>
	/// 
	/// </summary>
	TOP_LEFT,

	/// <summary>
	/// 
	/// </summary>
	TOP_RIGHT,

	/// <summary>
	/// Use to align a root container Element.
	/// </summary>
	CENTRE
}
