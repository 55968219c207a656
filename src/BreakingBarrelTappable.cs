/// <summary>
/// A one-time breakable barrel: the first tap plays a crash sound, disables the button and removes
/// the twinkle hint. After that, Update plays the break animation once and, when it finishes,
/// awards goldBonus gold with a "+N Gold" word particle and a coin sound. Before the tap only the
/// twinkle animates, and after the reward Update returns at once.
/// </summary>
public class BreakingBarrelTappable : Tappable
{
	protected static FSpriteAnimation BREAKING_ANIMATION;
	
	protected int _goldBonus;
	protected bool _isActivated;
	/// <summary>
	/// Latches true when the break animation ends, so the reward is granted once.
	/// </summary>
	protected bool _isFinished;

	protected Button _button;
	protected FSpriteAnimator _breakingAnimator;
	protected FSprite _twinkleSprite;
	protected FSpriteAnimator _twinkleAnimator;

	static BreakingBarrelTappable()
	{
		BREAKING_ANIMATION = new FSpriteAnimation();
		BREAKING_ANIMATION.AddFrame("decoration_breaking_barrel_0", 0.1f);
		BREAKING_ANIMATION.AddFrame("decoration_breaking_barrel_1", 0.1f);
		BREAKING_ANIMATION.AddFrame("decoration_breaking_barrel_2", 0.1f);
		BREAKING_ANIMATION.AddFrame("decoration_breaking_barrel_3", 0.1f);
		BREAKING_ANIMATION.AddFrame("decoration_breaking_barrel_4", 0.1f);
		BREAKING_ANIMATION.AddFrame("decoration_breaking_barrel_5", 0.1f);
		BREAKING_ANIMATION.AddFrame("decoration_breaking_barrel_6", 0.1f);
		BREAKING_ANIMATION.AddFrame("decoration_breaking_barrel_7", 0.1f);
	}
	
	public BreakingBarrelTappable(Battlefield battlefield) : base(battlefield)
	{
	}
	
	#region Properties
	public int goldBonus {
		get { 
			return _goldBonus;
		}
		set {
			_goldBonus = value; 
		}
	}
	#endregion // Properties
	
	public override void Init()
	{
		// Default of 10; goldBonus is read when the reward is paid, so a later assignment still
		// takes effect.
		goldBonus = 10;
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();

		_breakingAnimator = new FSpriteAnimator(BREAKING_ANIMATION, FAnimatorLoopType.NONE);
		_button = new BrightenButton(_breakingAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		_breakingAnimator.target = _button.backgroundSprite;
		_container.AddChild(_button);

		_twinkleAnimator = new FSpriteAnimator(UIConstants.TWINKLE_ANIMATION);
		_twinkleSprite = UIConstants.BattlefieldSprite(_twinkleAnimator.GetCurrentFrame());
		_twinkleSprite.x = 5.0f;
		_twinkleSprite.y = 5.0f;
		_twinkleAnimator.target = _twinkleSprite;
		_container.AddChild(_twinkleSprite);
	}

	protected void OnSignalRelease(Button button)
	{
		// The flag also gates Update, which starts the break animation as soon as it is set.
		if (!_isActivated) {	// Only do it the first time
			_isActivated = true;
			_battlefield.PlaySoundAt("sounds/wood_crash", _positionInMetres.x, 1.0f);
			button.isEnabled = false;
			_twinkleSprite.RemoveFromContainer();
		}
	}
	
	public override void Update(float seconds)
	{
		if (_isFinished) {
			return;
		}

		if (_isActivated) {

			_breakingAnimator.Update(seconds);
			_isFinished = _breakingAnimator.IsFinished();
			if (_isFinished) {

				_battlefield.GoldEarned(goldBonus);
				// With the default bonus this reads "+10 Gold", placed at y - 0.5 from the barrel.
				_battlefield.AddWordParticle("+" + goldBonus + " Gold", _positionInMetres.x, _positionInMetres.y - 0.5f);
				_battlefield.PlaySoundAt("sounds/coins", _positionInMetres.x, 1.0f);
			}
		}
		else {
			_twinkleAnimator.Update(seconds);
		}
	}
}
