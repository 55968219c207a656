/*
 * Implemented by objects that accept a Style through SetStyle.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public interface Stylable
{
	void SetStyle(Style style);
}
