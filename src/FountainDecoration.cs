/// <summary>
/// Plays Decorations.FOUNTAIN_ANIMATION through an animator built with FSpriteAnimator's
/// single-argument constructor; Update only forwards to the base.
/// </summary>
public class FountainDecoration : FSpriteAnimatorDecoration
{
	public FountainDecoration (Battlefield battlefield = null) : base(new FSpriteAnimator(Decorations.FOUNTAIN_ANIMATION), battlefield)
	{
	}
	
	override public void Update (float seconds)
	{
		base.Update (seconds);
	}
}
