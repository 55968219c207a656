/*
 * Places TwinkleParticle objects at a point or within ±delta of it, casting GetParticle's result
 * to the type CreateNewParticle builds.
 */
using System;
using UnityEngine;

public class TwinkleParticleManager : FutileParticleManager
{
	protected const int MAX = 30;

	public TwinkleParticleManager() : base(null)
	{
	}

	public void AddTwinkle(float x, float y, float delta)
	{
		this.AddTwinkle(x + UnityEngine.Random.Range(-delta, delta), y + UnityEngine.Random.Range(-delta, delta));
	}

	public void AddTwinkle(float x, float y)
	{
		TwinkleParticle twinkleParticle = (TwinkleParticle)this.GetParticle();
		twinkleParticle.SetPosition(x, y);
		// The lifetime comes from the animation's totalDuration rather than a random range, and no
		// velocity or force is set here.
		twinkleParticle.SetMaxAge(TwinkleParticle.TWINKLE_ANIMATION.totalDuration);
		twinkleParticle.Show(this);
	}

	protected override FutileParticle CreateNewParticle()
	{
		return new TwinkleParticle();
	}

	protected override int GetMaxParticleCount()
	{
		return MAX;
	}
}
