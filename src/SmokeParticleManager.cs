/*
 * Emits SmokeParticle objects as single jittered particles, directed puffs or cannon discharges.
 * Its force constant is +25 in y, the opposite sign of the -25 used by the dust and spark
 * managers. The puff and discharge methods take angles in degrees and convert them to radians
 * before picking directions. Every spawn casts GetParticle's result to SmokeParticle, which
 * matches what CreateNewParticle builds.
 */
using System;
using UnityEngine;

public class SmokeParticleManager : FutileParticleManager
{
	protected const float GRAVITY_Y = 25f;

	public SmokeParticleManager() : base(null)
	{
	}

	public void AddSmoke(float x, float y, float delta, float baseSpeed)
	{
		this.AddSmoke(1, x, y, delta, delta, baseSpeed);
	}

	public void AddSmoke(float x, float y, float deltaX, float deltaY, float baseSpeed)
	{
		this.AddSmoke(1, x, y, deltaX, deltaY, baseSpeed);
	}

	public void AddSmoke(int count, float x, float y, float deltaX, float deltaY, float baseSpeed)
	{
		for (int i = 0; i < count; i++)
		{
			float x2 = x + UnityEngine.Random.Range(-deltaX, deltaX);
			float y2 = y + UnityEngine.Random.Range(-deltaY, deltaY);
			this.AddSmoke(x2, y2, baseSpeed);
		}
	}

	/// <summary>
	/// Returns the configured particle so the caller can adjust it further. The direction can be
	/// any angle from 0 to 2π.
	/// </summary>
	public SmokeParticle AddSmoke(float x, float y, float baseSpeed)
	{
		float speed = UnityEngine.Random.Range(0.5f, 1.5f) * baseSpeed;
		float angle = UnityEngine.Random.Range(0f, Vector2Utils.TWO_PI);
		SmokeParticle smokeParticle = (SmokeParticle)this.GetParticle();
		smokeParticle.SetPosition(x, y);
		smokeParticle.SetVelocity(Mathf.Sin(angle) * speed, Mathf.Cos(angle) * speed);
		smokeParticle.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
		smokeParticle.SetForce(0f, GRAVITY_Y);
		smokeParticle.Show(this);
		return smokeParticle;
	}

	public void AddSmokePuff(float x, float y, float baseSpeed, float baseAge, float centreAngle, float deltaAngle)
	{
		// This gives 10 to 19 particles, since the integer upper bound is excluded.
		int count = UnityEngine.Random.Range(10, 20);
		this.AddSmokePuff(count, x, y, baseSpeed, baseAge, centreAngle, deltaAngle);
	}

	public void AddSmokePuff(int count, float x, float y, float baseSpeed, float baseAge, float centreAngle, float deltaAngle)
	{
		// Dividing by RADIANS_TO_DEGREES turns degrees into radians. With centreAngle 90 and
		// deltaAngle 30, the angles span 60° to 120°, centred on +x because sin feeds x.
		deltaAngle /= Vector2Utils.RADIANS_TO_DEGREES;
		centreAngle /= Vector2Utils.RADIANS_TO_DEGREES;
		for (int i = 0; i < count; i++)
		{
			float angle = UnityEngine.Random.Range(-deltaAngle, deltaAngle) + centreAngle;
			float speed = UnityEngine.Random.Range(0.5f, 1.5f) * baseSpeed;
			SmokeParticle smokeParticle = (SmokeParticle)this.GetParticle();
			smokeParticle.SetPosition(x, y);
			smokeParticle.SetVelocity(Mathf.Sin(angle) * speed, Mathf.Cos(angle) * speed);
			// Lifetime scales with baseAge, so baseAge 2 gives 1 to 3 s.
			smokeParticle.SetMaxAge(UnityEngine.Random.Range(0.5f, 1.5f) * baseAge);
			smokeParticle.SetForce(0f, GRAVITY_Y);
			smokeParticle.Show(this);
		}
	}

	public void AddCannonDischarge(float x, float y, float baseSpeed, float baseAge, float centreAngle, float deltaAngle)
	{
		int count = UnityEngine.Random.Range(20, 30);
		deltaAngle /= Vector2Utils.RADIANS_TO_DEGREES;
		centreAngle /= Vector2Utils.RADIANS_TO_DEGREES;
		for (int i = 0; i < count; i++)
		{
			// speedFactor also sets the x force, at -50 times the factor: 0.1 gives -5 and 1.5
			// gives -75, so faster particles are pushed harder toward -x. Lifetime spans 0.25 to 2
			// times baseAge.
			float speedFactor = UnityEngine.Random.Range(0.1f, 1.5f);
			float angle = UnityEngine.Random.Range(-deltaAngle, deltaAngle) + centreAngle;
			float speed = speedFactor * baseSpeed;
			SmokeParticle smokeParticle = (SmokeParticle)this.GetParticle();
			smokeParticle.SetPosition(x, y);
			smokeParticle.SetVelocity(Mathf.Sin(angle) * speed, Mathf.Cos(angle) * speed);
			smokeParticle.SetMaxAge(UnityEngine.Random.Range(0.25f, 2f) * baseAge);
			smokeParticle.SetForce(-25f * speedFactor * 2f, GRAVITY_Y);
			smokeParticle.Show(this);
		}
	}

	protected override FutileParticle CreateNewParticle()
	{
		return new SmokeParticle();
	}

	protected override int GetMaxParticleCount()
	{
		return 30;
	}
}
