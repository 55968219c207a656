/*
 * Smoke particle that plays an eight-frame animation at 0.1 s per frame and fades as it ages. Each
 * instance gets its own FSpriteAnimator over the shared SMOKE_ANIMATION.
 */
using UnityEngine;

public class SmokeParticle : FSpriteAnimatorParticle
{
	public static FSpriteAnimation SMOKE_ANIMATION;

	static SmokeParticle()
	{
		SmokeParticle.SMOKE_ANIMATION = new FSpriteAnimation();
		SmokeParticle.SMOKE_ANIMATION.AddFrame("smoke_0", 0.1f);
		SmokeParticle.SMOKE_ANIMATION.AddFrame("smoke_1", 0.1f);
		SmokeParticle.SMOKE_ANIMATION.AddFrame("smoke_2", 0.1f);
		SmokeParticle.SMOKE_ANIMATION.AddFrame("smoke_3", 0.1f);
		SmokeParticle.SMOKE_ANIMATION.AddFrame("smoke_4", 0.1f);
		SmokeParticle.SMOKE_ANIMATION.AddFrame("smoke_5", 0.1f);
		SmokeParticle.SMOKE_ANIMATION.AddFrame("smoke_6", 0.1f);
		SmokeParticle.SMOKE_ANIMATION.AddFrame("smoke_7", 0.1f);
	}

	public SmokeParticle() : base(new FSpriteAnimator(SmokeParticle.SMOKE_ANIMATION, 1))
	{
	}

	public override void Update(float seconds)
	{
		base.Update(seconds);
		// This runs after base.Update. Alpha falls linearly with the age fraction: 0.8 at fraction
		// 0, 0.6 at 0.25 and 0 at 1.
		this._container.alpha = 0.8f * (1f - this.GetAgeFraction());
	}
}
