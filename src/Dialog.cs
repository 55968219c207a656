using UnityEngine;

/// <summary>
/// 
/// </summary>
public interface Dialog
{
	/// <summary>
	/// 
	/// </summary>
	float GetWidth();

	/// <summary>
	/// 
	/// </summary>
	float GetHeight();

	/// <summary>
	/// 
	/// </summary>
	float GetAspectRatio();

	/// <summary>
	/// 
	/// </summary>
	void SetScale(float scalingFactor);

	/// <summary>
	/// 
	/// </summary>
	void SetPosition(float x, float y);

	/// <summary>
	/// 
	/// </summary>
	void Show();

	/// <summary>
	/// 
	/// </summary>
	void Hide();
}
