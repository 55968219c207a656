/// <summary>
/// A one-time chest: the first tap disables the button and removes the twinkle hint. Update then
/// plays the opening animation once and, when it finishes, awards goldBonus gold with a "+N Gold"
/// word particle and a coin sound. Before the tap only the twinkle animates, and after the reward
/// Update returns at once. Unlike the barrel, the tap itself plays no sound.
/// </summary>
public class FlatLidChestGreyTappable : Tappable
{
	protected static FSpriteAnimation OPENING_ANIMATION;

	protected int _goldBonus;
	protected bool _isActivated;
	/// <summary>
	/// Latches true when the opening animation ends, so the gold is granted once.
	/// </summary>
	protected bool _isFinished;

	protected Button _button;
	protected FSpriteAnimator _openingChestAnimator;
	protected FSprite _twinkleSprite;
	protected FSpriteAnimator _twinkleAnimator;

	static FlatLidChestGreyTappable()
	{
		OPENING_ANIMATION = new FSpriteAnimation();
		OPENING_ANIMATION.AddFrame("flat_lid_chest_grey_0", 0.05f);
		OPENING_ANIMATION.AddFrame("flat_lid_chest_grey_1", 0.05f);
		OPENING_ANIMATION.AddFrame("flat_lid_chest_grey_2", 0.05f);
		OPENING_ANIMATION.AddFrame("flat_lid_chest_grey_3", 0.05f);
		OPENING_ANIMATION.AddFrame("flat_lid_chest_grey_4", 0.05f);
		OPENING_ANIMATION.AddFrame("flat_lid_chest_grey_5", 0.05f);
		OPENING_ANIMATION.AddFrame("flat_lid_chest_grey_6", 0.05f);
		OPENING_ANIMATION.AddFrame("flat_lid_chest_grey_7", 0.05f);
		OPENING_ANIMATION.AddFrame("flat_lid_chest_grey_8", 0.05f);
	}
	
	public FlatLidChestGreyTappable(Battlefield battlefield) : base(battlefield)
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
	#endregion Properties
	
	public override void Init()
	{
		// Default of 10; the property is read when the reward is paid, so a later assignment still
		// takes effect.
		goldBonus = 10;
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();

		_openingChestAnimator = new FSpriteAnimator(OPENING_ANIMATION, FAnimatorLoopType.NONE);
		_button = new BrightenButton(_openingChestAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		_openingChestAnimator.target = _button.backgroundSprite;
		container.AddChild(_button);

		_twinkleAnimator = new FSpriteAnimator(UIConstants.TWINKLE_ANIMATION);
		_twinkleSprite = new FSprite(_twinkleAnimator.GetCurrentFrame());
		_twinkleSprite.x = 5.0f;
		_twinkleSprite.y = 5.0f;
		_twinkleAnimator.target = _twinkleSprite;
		container.AddChild(_twinkleSprite);
	}

	public void OnSignalRelease(Button button)
	{
		// Setting the flag is all Update needs to start the opening animation on its next call.
		if (!_isActivated) {	// Only do it the first time, don't want to fund chests
			_isActivated = true;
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

			_openingChestAnimator.Update(seconds);
			_isFinished = _openingChestAnimator.IsFinished();
			if (_isFinished) {
				_battlefield.GoldEarned(goldBonus);
				// With the default bonus this reads "+10 Gold", placed at y - 0.5 from the chest.
				_battlefield.AddWordParticle("+" + goldBonus + " Gold", _positionInMetres.x, _positionInMetres.y - 0.5f);
				_battlefield.PlaySoundAt("sounds/coins", _positionInMetres.x, 1.0f);
			}
		}
		else {
			_twinkleAnimator.Update(seconds);
		}
	}
}
