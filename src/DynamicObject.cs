using UnityEngine;

/// <summary>
/// An object whose position can be determined by the laws of motion, given initial values
/// for velocity.  An optional value for force may also be modified and those values are
/// calculated before updating velocity.  All forces and velocities are measured in metres.
/// The collision volume is always in centimetres.
/// </summary>
public interface DynamicObject
{
	/// <summary>
	/// 
	/// </summary>
	Vector2 GetPosition();

	/// <summary>
	/// 
	/// </summary>
	void SetPosition(Vector2 position);

	/// <summary>
	/// 
	/// </summary>
	void SetPosition(float x, float y);

	/// <summary>
	/// 
	/// </summary>
	float GetMass();

	/// <summary>
	/// 
	/// </summary>
	void SetMass(float mass);

	/// <summary>
	/// 
	/// </summary>
	Vector2 GetVelocity();

	/// <summary>
	/// 
	/// </summary>
	void SetVelocity(Vector2 velocity);

	/// <summary>
	/// 
	/// </summary>
	void SetVelocity(float vx, float vy);

	/// <summary>
	/// 
	/// </summary>
	Vector2 GetForce();

	/// <summary>
	/// 
	/// </summary>
	void SetForce(Vector2 force);

	/// <summary>
	/// 
	/// </summary>
	void SetForce(float fx, float fy);

	/// <summary>
	/// Sets the amount of force to add to object during next apply step.  This can be used, for example,
	/// for allowing movement using the arrow buttons.  The force in the previous frame will still be added
	/// so the force should be reset to (0, 0) at the end of every frame if necessary.
	/// 
	/// Any coding to restrict the changing of forces should be done in a different visitor.
	/// </summary>
	void AddForce(Vector2 force);

	/// <summary>
	/// 
	/// </summary>
	void ApplyImpulse(Vector2 impulse);

	/// <summary>
	/// 
	/// </summary>
	void ApplyLawsOfMotion(float elapsedTime);
}
