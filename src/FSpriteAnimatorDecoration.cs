/// <summary>
/// Shows one sprite whose frames are set by an FSpriteAnimator, which Update advances. The animator
/// is stored before BuildContainer runs, because BuildContainer reads its current frame and makes
/// the new sprite its target.
/// </summary>
public class FSpriteAnimatorDecoration : Decoration
{
	protected FSpriteAnimator _animator;
	protected FSprite _sprite;
	
	public FSpriteAnimatorDecoration (FSpriteAnimator animator, Battlefield battlefield = null) : base(battlefield)
	{
		_animator = animator;
		BuildContainer();
	}
	
	/// <summary>
	/// Builds the animator from an animation, with loopCount defaulting to -1.
	/// </summary>
	public FSpriteAnimatorDecoration (FSpriteAnimation animation, Battlefield battlefield = null, int loopCount=-1) : this(new FSpriteAnimator(animation,loopCount), battlefield)
	{
	}
	
	override public void BuildContainer()
	{
		base.BuildContainer();
		
		_sprite = UIConstants.BattlefieldSprite(_animator.GetCurrentFrame());
		_animator.target = _sprite;
		container.AddChild(_sprite);
	}
	
	override public void Update(float seconds)
	{
		_animator.Update(seconds);
	}
	
	/// <summary>
	/// Exposed so factories such as Decorations.GetTorch can set the start frame.
	/// </summary>
	public FSpriteAnimator animator
	{
		get
		{
			return _animator;
		}
	}	
}
