/// <summary>
/// Plays an FSpriteAnimation. The loop count is how many times it plays: 1 plays once and holds
/// the last frame, -1 loops forever. Update sets the target's element only when the frame changes,
/// so a finished animator leaves a shared sprite alone; Rewind and the SkipTo methods always show
/// the frame they move to.
/// </summary>
public class FSpriteAnimator
{
	public FSprite target;
	public float speedFactor = 1f;

	protected FSpriteAnimation _animation;
	protected int _loopCount;
	protected int _loopsPlayed;
	protected int _currentFrameIndex;
	protected float _frameTime;

	public FSpriteAnimator(FSpriteAnimation animation) : this(animation, -1)
	{
	}

	public FSpriteAnimator(FSpriteAnimation animation, FAnimatorLoopType loopType) : this(animation, loopType == FAnimatorLoopType.NONE ? 1 : -1)
	{
	}

	public FSpriteAnimator(FSpriteAnimation animation, int loopCount)
	{
		_animation = animation;
		_loopCount = loopCount;
	}

	public virtual void Update(float seconds)
	{
		_frameTime += seconds * speedFactor;
		while (!IsFinished() && _frameTime >= _animation.GetFrameDuration(_currentFrameIndex))
		{
			_frameTime -= _animation.GetFrameDuration(_currentFrameIndex);
			NextFrame();
		}
	}

	/// <summary>
	/// Steps to the following frame, wrapping to the first until the loops are used up.
	/// </summary>
	protected virtual void NextFrame()
	{
		if (_currentFrameIndex < _animation.GetFrameCount() - 1)
		{
			ChangeFrame(_currentFrameIndex + 1);
		}
		else
		{
			_loopsPlayed++;
			if (!IsFinished())
			{
				ChangeFrame(0);
			}
		}
	}

	protected void ChangeFrame(int index)
	{
		if (index != _currentFrameIndex)
		{
			ShowFrame(index);
		}
	}

	protected void ShowFrame(int index)
	{
		_currentFrameIndex = index;
		if (target != null)
		{
			target.SetElementByName(GetCurrentFrame());
		}
	}

	public bool IsFinished()
	{
		return _loopCount >= 0 && _loopsPlayed >= _loopCount;
	}

	public void Rewind()
	{
		SkipToFrame(0);
	}

	public void SkipToEnd()
	{
		_loopsPlayed = _loopCount;
		_frameTime = 0f;
		ShowFrame(_animation.GetFrameCount() - 1);
	}

	public void SkipToFrame(int index)
	{
		_loopsPlayed = 0;
		_frameTime = 0f;
		ShowFrame(index);
	}

	/// <summary>
	/// Shows the frame playing the given number of seconds after the start.
	/// </summary>
	public void SkipToTime(float seconds)
	{
		int index = 0;
		while (index < _animation.GetFrameCount() - 1 && seconds >= _animation.GetFrameDuration(index))
		{
			seconds -= _animation.GetFrameDuration(index);
			index++;
		}
		_loopsPlayed = 0;
		_frameTime = seconds;
		ShowFrame(index);
	}

	public string GetCurrentFrame()
	{
		return _animation.GetFrameElementName(_currentFrameIndex);
	}

	public int currentFrameIndex
	{
		get { return _currentFrameIndex; }
	}

	public float currentTime
	{
		set { SkipToTime(value); }
	}
}
