/*
 * Spawns animated poison-gas particles from one exact point, with no positional jitter, as either
 * a cloud or a puff. Both use a -10 y force and FadingFSpriteAnimatorParticle objects that share
 * the twelve-frame POISON_ANIMATION.
 */
using System;
using UnityEngine;

public class PoisonParticleManager : FutileParticleManager
{
	protected const float GRAVITY_Y = -10f;

	public static FSpriteAnimation POISON_ANIMATION;

	/// <summary>
	/// Runs once before the class is first used. Each frame lasts 0.1 s, twice as long as the spark
	/// and dust frames.
	/// </summary>
	static PoisonParticleManager()
	{
		PoisonParticleManager.POISON_ANIMATION = new FSpriteAnimation();
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_0", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_1", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_2", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_3", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_4", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_5", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_6", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_7", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_8", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_9", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_10", 0.1f);
		PoisonParticleManager.POISON_ANIMATION.AddFrame("poison_11", 0.1f);
	}

	public PoisonParticleManager() : base(null)
	{
	}

	public void AddPoisonGasCloud(int count, float x, float y, float baseSpeed)
	{
		for (int i = 0; i < count; i++)
		{
			// One random factor drives both speed and lifetime, so faster particles live longer.
			// Factor 1.5 with baseSpeed 10 gives speed 15 and a max age of 3 s, and the factor's
			// range gives ages of 0.5 to 6 s.
			float factor = UnityEngine.Random.Range(0.25f, 3f);
			float speed = factor * baseSpeed;
			// The angle is within 1 rad either side of +y, so the cloud fans out around that
			// direction.
			float angle = UnityEngine.Random.Range(-1f, 1f);
			FutileParticle particle = this.GetParticle();
			particle.SetPosition(x, y);
			particle.SetVelocity(Mathf.Sin(angle) * speed, Mathf.Cos(angle) * speed);
			particle.SetMaxAge(factor * 2f);
			particle.SetForce(0f, GRAVITY_Y);
			particle.Show(this);
		}
	}

	public void AddPoisonGasPuff(int count, float x, float y, float baseSpeed)
	{
		for (int i = 0; i < count; i++)
		{
			float speed = UnityEngine.Random.Range(0.5f, 1.5f) * baseSpeed;
			// The range -π to π covers every direction, unlike the cloud's cone.
			float angle = UnityEngine.Random.Range(-Mathf.PI, Mathf.PI);
			FutileParticle particle = this.GetParticle();
			particle.SetPosition(x, y);
			particle.SetVelocity(Mathf.Sin(angle) * speed, Mathf.Cos(angle) * speed);
			particle.SetMaxAge(UnityEngine.Random.Range(1.5f, 3f));
			particle.SetForce(0f, GRAVITY_Y);
			particle.Show(this);
		}
	}

	protected override FutileParticle CreateNewParticle()
	{
		return new FadingFSpriteAnimatorParticle(new FSpriteAnimator(PoisonParticleManager.POISON_ANIMATION, 1));
	}

	protected override int GetMaxParticleCount()
	{
		return 50;
	}
}
