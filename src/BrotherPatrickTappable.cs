/// <summary>
/// A one-time tappable that, on its first tap, adds a Monk unit 0.2 m along from its own x on path
/// 0 with 400 max health, 12 damage and a heal amount of 12, then disables and removes its button
/// and twinkle hint. Before that, Update only animates the twinkle.
/// </summary>
public class BrotherPatrickTappable : Tappable
{
	protected Button _button;
	protected FSprite _brotherPatrickSprite;
	protected FSpriteAnimator _twinkleAnimator;
	protected FSprite _twinkleSprite;
	protected bool _isActivated;

	public BrotherPatrickTappable(Battlefield battlefield) : base(battlefield)
	{
	}

	public override void Init()
	{
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		_button = new BrightenButton("decoration_brother_patrick", UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		container.AddChild(_button);

		_twinkleAnimator = new FSpriteAnimator(UIConstants.TWINKLE_ANIMATION);
		_twinkleSprite = UIConstants.BattlefieldSprite(_twinkleAnimator.GetCurrentFrame());
		_twinkleSprite.x = 5.0f;
		_twinkleSprite.y = 5.0f;
		_twinkleAnimator.target = _twinkleSprite;
		container.AddChild(_twinkleSprite);
	}
	
	public void OnSignalRelease(Button button)
	{
		if (!_isActivated) {
			_isActivated = true;
			var brotherPatrick = new Monk(battlefield);
			brotherPatrick.SetPositionInMetres(positionInMetres.x + 0.2f);
			brotherPatrick.maxHealth = 400;
			brotherPatrick.damage = 12;
			brotherPatrick.healAmount = 12;
			brotherPatrick.path = 0;
			battlefield.AddUnit(brotherPatrick);
			// Disabling and removing the button, together with _isActivated, stops a second tap
			// from adding another Monk.
			_button.isEnabled = false;
			_button.RemoveFromContainer();
			_twinkleSprite.RemoveFromContainer();
		}
	}

	public override void Update(float seconds)
	{
		if (!_isActivated) {
			_twinkleAnimator.Update(seconds);
		}
	}
}
