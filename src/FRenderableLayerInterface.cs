using UnityEngine;

/// <summary>
/// Interface for objects that can be added to the FRenderableLayer class for processing the Update()
/// method of Unity.
/// </summary>
public interface FRenderableLayerInterface
{
	/// <summary>
	/// 
	/// </summary>
	void Update(int depth);
}
