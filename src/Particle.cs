using UnityEngine;

/// <summary>
/// 
/// </summary>
public interface Particle
{
	/// <summary>
	/// 
	/// </summary>
	void Start();

	/// <summary>
	/// Increase particle age by given amount of seconds.
	/// </summary>
	void Update(float seconds);

	/// <summary>
	/// 
	/// </summary>
	float GetMaxAge();

	/// <summary>
	/// 
	/// </summary>
	void SetMaxAge(float maxAge);

	/// <summary>
	/// Get age in seconds.
	/// </summary>
	float GetAge();

	/// <summary>
	/// Set age in seconds.
	/// </summary>
	void SetAge(float age);

	/// <summary>
	/// Get age as a fraction of relative to max age.
	/// </summary>
	float GetAgeFraction();

	/// <summary>
	/// 
	/// </summary>
	bool IsAlive();
}
