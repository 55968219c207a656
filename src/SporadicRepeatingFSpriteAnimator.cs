using UnityEngine;

/// <summary>
/// Plays its animation once, holds the last frame for a random delay between minDelay and
/// maxDelay seconds, then plays it again.
/// </summary>
public class SporadicRepeatingFSpriteAnimator : FSpriteAnimator
{
	protected float _minDelay;
	protected float _maxDelay;
	protected float _delayCountdown;

	public SporadicRepeatingFSpriteAnimator(FSpriteAnimation animation, float minDelay, float maxDelay) : base(animation, 1)
	{
		_minDelay = minDelay;
		_maxDelay = maxDelay;
	}

	public override void Update(float seconds)
	{
		if (IsFinished())
		{
			_delayCountdown -= seconds;
			if (_delayCountdown <= 0f)
			{
				Rewind();
			}
		}
		else
		{
			base.Update(seconds);
			if (IsFinished())
			{
				_delayCountdown = Random.Range(_minDelay, _maxDelay);
			}
		}
	}
}
