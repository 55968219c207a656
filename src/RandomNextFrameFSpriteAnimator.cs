using UnityEngine;

/// <summary>
/// Loops forever, picking each next frame of its animation at random.
/// </summary>
public class RandomNextFrameFSpriteAnimator : FSpriteAnimator
{
	public RandomNextFrameFSpriteAnimator(FSpriteAnimation animation) : base(animation)
	{
	}

	protected override void NextFrame()
	{
		ChangeFrame(Random.Range(0, _animation.GetFrameCount()));
	}
}
