/*
 * Spawns animated dust particles with random speed, direction and lifetime around a point. The
 * three-argument AddDust does all the particle setup. The other overloads only jitter the position
 * within ±deltaX/±deltaY and call it, once or count times. Every particle shares the one
 * DUST_ANIMATION built in the static constructor, and CreateNewParticle must keep producing the
 * type that AddDust casts to.
 */
using System;
using UnityEngine;

public class DustParticleManager : FutileParticleManager
{
	public static FSpriteAnimation DUST_ANIMATION;

	public const float GRAVITY_Y = -25f;

	static DustParticleManager()
	{
		// The static constructor runs before the class is first used, so this shared seven-frame
		// animation, at 0.05 s per frame, exists before CreateNewParticle needs it.
		DustParticleManager.DUST_ANIMATION = new FSpriteAnimation();
		DustParticleManager.DUST_ANIMATION.AddFrame("dust_0", 0.05f);
		DustParticleManager.DUST_ANIMATION.AddFrame("dust_1", 0.05f);
		DustParticleManager.DUST_ANIMATION.AddFrame("dust_2", 0.05f);
		DustParticleManager.DUST_ANIMATION.AddFrame("dust_3", 0.05f);
		DustParticleManager.DUST_ANIMATION.AddFrame("dust_4", 0.05f);
		DustParticleManager.DUST_ANIMATION.AddFrame("dust_5", 0.05f);
		DustParticleManager.DUST_ANIMATION.AddFrame("dust_6", 0.05f);
	}

	public DustParticleManager() : base(null)
	{
	}

	public void AddDust(float x, float y, float delta, float baseSpeed)
	{
		this.AddDust(1, x, y, delta, delta, baseSpeed);
	}

	public void AddDust(float x, float y, float deltaX, float deltaY, float baseSpeed)
	{
		this.AddDust(1, x, y, deltaX, deltaY, baseSpeed);
	}

	public void AddDust(int count, float x, float y, float deltaX, float deltaY, float baseSpeed)
	{
		// A count of zero or less adds nothing; with deltaX 4, each particle lands anywhere from
		// x-4 to x+4.
		for (int i = 0; i < count; i++)
		{
			float x2 = x + UnityEngine.Random.Range(-deltaX, deltaX);
			float y2 = y + UnityEngine.Random.Range(-deltaY, deltaY);
			this.AddDust(x2, y2, baseSpeed);
		}
	}

	public void AddDust(float x, float y, float baseSpeed)
	{
		float speed = UnityEngine.Random.Range(0.5f, 1.5f) * baseSpeed;
		float angle = UnityEngine.Random.Range(0f, Vector2Utils.TWO_PI);
		// Sin feeds x and cos feeds y, so angle 0 points along +y. Negative components are halved:
		// speed 10 at angle π gives velocityY -10, which is stored as -5.
		float velocityX = Mathf.Sin(angle) * speed;
		if (velocityX < 0f)
		{
			velocityX *= 0.5f;
		}
		float velocityY = Mathf.Cos(angle) * speed;
		if (velocityY < 0f)
		{
			velocityY *= 0.5f;
		}
		// The cast throws unless GetParticle hands back the FadingFSpriteAnimatorParticle type
		// that CreateNewParticle builds.
		FadingFSpriteAnimatorParticle fadingFSpriteAnimatorParticle = (FadingFSpriteAnimatorParticle)this.GetParticle();
		fadingFSpriteAnimatorParticle.SetPosition(x, y);
		fadingFSpriteAnimatorParticle.SetVelocity(velocityX, velocityY);
		fadingFSpriteAnimatorParticle.SetMaxAge(UnityEngine.Random.Range(1.5f, 3f));
		fadingFSpriteAnimatorParticle.SetForce(0f, GRAVITY_Y);
		fadingFSpriteAnimatorParticle.maxAlpha = 0.8f;
		fadingFSpriteAnimatorParticle.Show(this);
	}

	protected override FutileParticle CreateNewParticle()
	{
		return new FadingFSpriteAnimatorParticle(new FSpriteAnimator(DustParticleManager.DUST_ANIMATION, 1));
	}

	protected override int GetMaxParticleCount()
	{
		return 50;
	}
}
