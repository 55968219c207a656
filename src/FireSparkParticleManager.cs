/*
 * Emits FireSparkParticle objects either as single sparks running close to +y or as radial
 * explosions. The AddSpark overloads jitter positions and call the three-argument AddSpark, the
 * only overload that returns the particle it configured. Explosions pick 30 to 39 particles when
 * no count is given, and switch between a -25 y force and no force.
 */
using System;
using UnityEngine;

public class FireSparkParticleManager : FutileParticleManager
{
	public const float GRAVITY_Y = -25f;

	public FireSparkParticleManager() : base(null)
	{
	}

	public void AddSpark(float x, float y, float delta, float baseSpeed)
	{
		this.AddSpark(1, x, y, delta, delta, baseSpeed);
	}

	public void AddSpark(float x, float y, float deltaX, float deltaY, float baseSpeed)
	{
		this.AddSpark(1, x, y, deltaX, deltaY, baseSpeed);
	}

	public void AddSpark(int count, float x, float y, float deltaX, float deltaY, float baseSpeed)
	{
		for (int i = 0; i < count; i++)
		{
			float x2 = x + UnityEngine.Random.Range(-deltaX, deltaX);
			float y2 = y + UnityEngine.Random.Range(-deltaY, deltaY);
			this.AddSpark(x2, y2, baseSpeed);
		}
	}

	public FireSparkParticle AddSpark(float x, float y, float baseSpeed)
	{
		float speed = UnityEngine.Random.Range(0.5f, 1.5f) * baseSpeed;
		// The angle stays within ±0.1 rad of +y, so sparks shoot almost straight along +y. Unlike
		// dust, negative velocity components are not halved.
		float angle = UnityEngine.Random.Range(-0.1f, 0.1f);
		FireSparkParticle fireSparkParticle = (FireSparkParticle)this.GetParticle();
		fireSparkParticle.SetPosition(x, y);
		fireSparkParticle.SetVelocity(Mathf.Sin(angle) * speed, Mathf.Cos(angle) * speed);
		fireSparkParticle.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
		fireSparkParticle.SetForce(0f, GRAVITY_Y);
		fireSparkParticle.Show(this);
		return fireSparkParticle;
	}

	public void AddExplosion(float x, float y, float delta, float baseSpeed, bool applyGravity = false)
	{
		// Integer Random.Range excludes its upper bound, so this yields 30 to 39.
		int count = UnityEngine.Random.Range(30, 40);
		this.AddExplosion(count, x, y, delta, baseSpeed, applyGravity);
	}

	public void AddExplosion(int count, float x, float y, float delta, float baseSpeed, bool applyGravity)
	{
		for (int i = 0; i < count; i++)
		{
			float x2 = x + UnityEngine.Random.Range(-delta, delta);
			float y2 = y + UnityEngine.Random.Range(-delta, delta);
			float speed = UnityEngine.Random.Range(0.5f, 1.5f) * baseSpeed;
			float angle = UnityEngine.Random.Range(0f, Vector2Utils.TWO_PI);
			// Cos is negative between HALF_PI and 4.712389. With gravity on, sparks heading toward
			// -y therefore move at a fifth of their speed, so 10 becomes 2.
			if (applyGravity && angle > Vector2Utils.HALF_PI && angle < 4.712389f)
			{
				speed *= 0.2f;
			}
			FireSparkParticle fireSparkParticle = (FireSparkParticle)this.GetParticle();
			fireSparkParticle.SetPosition(x2, y2);
			fireSparkParticle.SetVelocity(Mathf.Sin(angle) * speed, Mathf.Cos(angle) * speed);
			fireSparkParticle.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			// The force is always set, either to -25 in y or to zero.
			if (applyGravity)
			{
				fireSparkParticle.SetForce(0f, GRAVITY_Y);
			}
			else
			{
				fireSparkParticle.SetForce(0f, 0f);
			}
			fireSparkParticle.Show(this);
		}
	}

	protected override FutileParticle CreateNewParticle()
	{
		return new FireSparkParticle();
	}

	protected override int GetMaxParticleCount()
	{
		return 50;
	}
}
