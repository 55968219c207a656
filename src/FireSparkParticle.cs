/*
 * Defines the spark particle as an FSpriteAnimatorParticle that plays an eleven-frame animation.
 * All sparks share the one static FSpriteAnimation, while each spark gets its own FSpriteAnimator.
 */
using UnityEngine;

public class FireSparkParticle : FSpriteAnimatorParticle
{
	public static FSpriteAnimation SPARK_ANIMATION;

	/// <summary>
	/// Built once before the class is first used. Frames are added in order at 0.05 s each, so the
	/// frame durations add up to 0.55 s.
	/// </summary>
	static FireSparkParticle()
	{
		FireSparkParticle.SPARK_ANIMATION = new FSpriteAnimation();
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_0", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_1", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_2", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_3", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_4", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_5", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_6", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_7", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_8", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_9", 0.05f);
		FireSparkParticle.SPARK_ANIMATION.AddFrame("fire_spark_10", 0.05f);
	}

	public FireSparkParticle() : base(new FSpriteAnimator(FireSparkParticle.SPARK_ANIMATION, 1))
	{
	}
}
