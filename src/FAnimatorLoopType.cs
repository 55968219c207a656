/// <summary>
/// How an FSpriteAnimator repeats: NONE plays once and holds the last frame, LOOP repeats forever.
/// </summary>
public enum FAnimatorLoopType
{
	NONE,
	LOOP
}
