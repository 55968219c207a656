/*
 * Uses the same spawning scheme as the dust manager, but each particle is a single-sprite
 * FadingFSpriteParticle instead of an animation. The overloads jitter the position and funnel into
 * the three-argument AddDustSpeck. That method sets a random speed of 0.5 to 1.5 times baseSpeed,
 * a random direction, a lifetime of 1.5 to 3 s, the -25 y force and a peak alpha of 0.8.
 */
using System;
using UnityEngine;

public class DustSpeckParticleManager : FutileParticleManager
{
	public const float GRAVITY_Y = -25f;

	public DustSpeckParticleManager() : base(null)
	{
	}

	public void AddDustSpeck(float x, float y, float delta, float baseSpeed)
	{
		this.AddDustSpeck(1, x, y, delta, delta, baseSpeed);
	}

	public void AddDustSpeck(float x, float y, float deltaX, float deltaY, float baseSpeed)
	{
		this.AddDustSpeck(1, x, y, deltaX, deltaY, baseSpeed);
	}

	public void AddDustSpeck(int count, float x, float y, float deltaX, float deltaY, float baseSpeed)
	{
		for (int i = 0; i < count; i++)
		{
			float x2 = x + UnityEngine.Random.Range(-deltaX, deltaX);
			float y2 = y + UnityEngine.Random.Range(-deltaY, deltaY);
			this.AddDustSpeck(x2, y2, baseSpeed);
		}
	}

	public void AddDustSpeck(float x, float y, float baseSpeed)
	{
		float speed = UnityEngine.Random.Range(0.5f, 1.5f) * baseSpeed;
		float angle = UnityEngine.Random.Range(0f, Vector2Utils.TWO_PI);
		float velocityX = Mathf.Sin(angle) * speed;
		// A component pointing toward negative x or y keeps half its length, so velocityX -6
		// becomes -3.
		if (velocityX < 0f)
		{
			velocityX *= 0.5f;
		}
		float velocityY = Mathf.Cos(angle) * speed;
		if (velocityY < 0f)
		{
			velocityY *= 0.5f;
		}
		// This cast must match the type CreateNewParticle returns, or it throws.
		FadingFSpriteParticle fadingFSpriteParticle = (FadingFSpriteParticle)this.GetParticle();
		fadingFSpriteParticle.SetPosition(x, y);
		fadingFSpriteParticle.SetVelocity(velocityX, velocityY);
		fadingFSpriteParticle.SetMaxAge(UnityEngine.Random.Range(1.5f, 3f));
		fadingFSpriteParticle.SetForce(0f, GRAVITY_Y);
		fadingFSpriteParticle.maxAlpha = 0.8f;
		fadingFSpriteParticle.Show(this);
	}

	protected override FutileParticle CreateNewParticle()
	{
		return new FadingFSpriteParticle("dust_particle");
	}

	protected override int GetMaxParticleCount()
	{
		return 50;
	}
}
