/*
 * Emits animated magic sparks either as a spout or as a radial explosion. All are
 * FadingFSpriteAnimatorParticle objects sharing MAGIC_ANIMATION. Particles are handled through the
 * base FutileParticle type, so no cast ties the spawn methods to CreateNewParticle. MAX is the
 * value GetMaxParticleCount reports.
 */
using System;
using UnityEngine;

public class MagicSparkParticleManager : FutileParticleManager
{
	protected static FSpriteAnimation MAGIC_ANIMATION;

	protected const int MAX = 50;

	protected const float GRAVITY_Y = -25f;

	/// <summary>
	/// This static setup runs before first use and builds nine frames at 0.05 s each, shared by
	/// every particle's own FSpriteAnimator.
	/// </summary>
	static MagicSparkParticleManager()
	{
		MagicSparkParticleManager.MAGIC_ANIMATION = new FSpriteAnimation();
		MagicSparkParticleManager.MAGIC_ANIMATION.AddFrame("magic_spark_0", 0.05f);
		MagicSparkParticleManager.MAGIC_ANIMATION.AddFrame("magic_spark_1", 0.05f);
		MagicSparkParticleManager.MAGIC_ANIMATION.AddFrame("magic_spark_2", 0.05f);
		MagicSparkParticleManager.MAGIC_ANIMATION.AddFrame("magic_spark_3", 0.05f);
		MagicSparkParticleManager.MAGIC_ANIMATION.AddFrame("magic_spark_4", 0.05f);
		MagicSparkParticleManager.MAGIC_ANIMATION.AddFrame("magic_spark_5", 0.05f);
		MagicSparkParticleManager.MAGIC_ANIMATION.AddFrame("magic_spark_6", 0.05f);
		MagicSparkParticleManager.MAGIC_ANIMATION.AddFrame("magic_spark_7", 0.05f);
		MagicSparkParticleManager.MAGIC_ANIMATION.AddFrame("magic_spark_8", 0.05f);
	}

	public MagicSparkParticleManager() : base(null)
	{
	}

	public void AddSpout(float x, float y, float delta)
	{
		// The spout's size, speed (20 to 60) and lifetime (2 to 4 s) ignore the caller; only the
		// position and spread come in. The count is 20 to 29, since the integer upper bound is
		// excluded.
		int count = UnityEngine.Random.Range(20, 30);
		for (int i = 0; i < count; i++)
		{
			// Keeping the angle within ±0.25 rad of +y makes the spout narrow.
			float angle = UnityEngine.Random.Range(-0.25f, 0.25f);
			float speed = UnityEngine.Random.Range(20f, 60f);
			float x2 = x + UnityEngine.Random.Range(-delta, delta);
			float y2 = y + UnityEngine.Random.Range(-delta, delta);
			FutileParticle particle = this.GetParticle();
			particle.SetPosition(x2, y2);
			particle.SetVelocity(Mathf.Sin(angle) * speed, Mathf.Cos(angle) * speed);
			particle.SetMaxAge(UnityEngine.Random.Range(2f, 4f));
			// This is a fixed -10 y force, weaker than the class's GRAVITY_Y of -25.
			particle.SetForce(0f, -10f);
			particle.Show(this);
		}
	}

	public void AddExplosion(float x, float y, float delta, float baseSpeed, bool applyGravity = false)
	{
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
			// With gravity on, angles with a negative cosine, which give a velocity toward -y, get
			// a fifth of the speed, so 15 becomes 3. With gravity off, every direction keeps full
			// speed and the force is zero.
			if (applyGravity && angle > Vector2Utils.HALF_PI && angle < 4.712389f)
			{
				speed *= 0.2f;
			}
			FutileParticle particle = this.GetParticle();
			particle.SetPosition(x2, y2);
			particle.SetVelocity(Mathf.Sin(angle) * speed, Mathf.Cos(angle) * speed);
			particle.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			if (applyGravity)
			{
				particle.SetForce(0f, GRAVITY_Y);
			}
			else
			{
				particle.SetForce(0f, 0f);
			}
			particle.Show(this);
		}
	}

	protected override FutileParticle CreateNewParticle()
	{
		return new FadingFSpriteAnimatorParticle(new FSpriteAnimator(MagicSparkParticleManager.MAGIC_ANIMATION, 1));
	}

	protected override int GetMaxParticleCount()
	{
		return MAX;
	}
}
