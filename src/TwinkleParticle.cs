/*
 * Twinkle particle that plays a six-frame animation at 0.1 s per frame. The static
 * TWINKLE_ANIMATION is shared, while each particle gets its own FSpriteAnimator.
 */
using UnityEngine;

public class TwinkleParticle : FSpriteAnimatorParticle
{
	public static FSpriteAnimation TWINKLE_ANIMATION;

	static TwinkleParticle()
	{
		TwinkleParticle.TWINKLE_ANIMATION = new FSpriteAnimation();
		TwinkleParticle.TWINKLE_ANIMATION.AddFrame("twinkle_0", 0.1f);
		TwinkleParticle.TWINKLE_ANIMATION.AddFrame("twinkle_1", 0.1f);
		TwinkleParticle.TWINKLE_ANIMATION.AddFrame("twinkle_2", 0.1f);
		TwinkleParticle.TWINKLE_ANIMATION.AddFrame("twinkle_3", 0.1f);
		TwinkleParticle.TWINKLE_ANIMATION.AddFrame("twinkle_4", 0.1f);
		TwinkleParticle.TWINKLE_ANIMATION.AddFrame("twinkle_5", 0.1f);
	}

	public TwinkleParticle() : base(new FSpriteAnimator(TwinkleParticle.TWINKLE_ANIMATION, 1))
	{
	}
}
