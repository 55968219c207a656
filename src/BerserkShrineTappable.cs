/// <summary>
/// A shrine that, when tapped while charged, discharges and applies a berserk effect with an
/// argument of 5.0f to every GOOD-side unit then in the unit list, showing a "Berserk Rage!" word
/// particle; an early tap only shows a "Not yet charged!" message. Charging comes from the
/// RechargingTappable base, which receives 20.0f from the constructor. The shrine animation's speed
/// follows the recharge proportion, and a sparkle shows and animates only while charged.
/// BuildContainer wires up the button and animators that Update and OnSignalRelease use.
/// </summary>
public class BerserkShrineTappable : RechargingTappable
{
	#region Members
	public static FSpriteAnimation SHRINE_ANIMATION;
	public static FSpriteAnimation SPARKLE_ANIMATION;

	protected Button _button;
	protected FSpriteAnimator _shrineAnimator;
	protected FSpriteAnimator _sparkleAnimator;
	protected FSprite _sparkleSprite;
	#endregion // Members

	static BerserkShrineTappable()
	{
		SHRINE_ANIMATION = new FSpriteAnimation();
		SHRINE_ANIMATION.AddFrame("red_soulstone_0", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_1", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_2", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_3", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_4", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_5", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_6", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_7", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_8", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_9", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_10", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_11", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_12", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_13", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_14", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_15", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_16", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_17", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_18", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_19", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_20", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_21", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_22", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_23", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_24", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_25", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_26", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_27", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_28", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_29", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_30", 0.025f);
		SHRINE_ANIMATION.AddFrame("red_soulstone_31", 0.025f);

		SPARKLE_ANIMATION = new FSpriteAnimation();
		SPARKLE_ANIMATION.AddFrame("sparkle_0", 0.05f);
		SPARKLE_ANIMATION.AddFrame("sparkle_1", 0.05f);
		SPARKLE_ANIMATION.AddFrame("sparkle_2", 0.05f);
		SPARKLE_ANIMATION.AddFrame("sparkle_3", 0.05f);
		SPARKLE_ANIMATION.AddFrame("sparkle_4", 0.05f);
	}
	
	public BerserkShrineTappable(Battlefield battlefield) : base(battlefield, 20.0f)
	{
	}
	
	public override void Init()
	{
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		_shrineAnimator = new FSpriteAnimator(SHRINE_ANIMATION);

		_button = new BrightenButton(_shrineAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		// The animator draws its frames into the button's background, so the tappable button
		// itself is the animated shrine.
		_shrineAnimator.target = _button.backgroundSprite;
		_container.AddChild(_button);

		_sparkleAnimator = new RandomNextFrameFSpriteAnimator(SPARKLE_ANIMATION);
		_sparkleSprite = UIConstants.BattlefieldSprite(_sparkleAnimator.GetCurrentFrame());
		_sparkleSprite.y = 12.0f;
		// Hidden until Update finds the shrine charged.
		_sparkleSprite.isVisible = false;
		_sparkleAnimator.target = _sparkleSprite;
		_container.AddChild(_sparkleSprite);
	}

	public void OnSignalRelease(Button button)
	{
		if (isCharged) {
			Discharge();
			_battlefield.AddWordParticle("Berserk\nRage!", _positionInMetres.x, _positionInMetres.y);
			
			for (int n = 0; n < _battlefield.unitList.Count; n++) {
				if (_battlefield.unitList[n].side == UnitAllegiance.GOOD) {
					EffectsManager.ApplyBerserkEffect(_battlefield.unitList[n], 5.0f);
				}
			}
			// Hides the sparkle after discharge; Update shows it again on any frame where
			// isCharged is true.
			_sparkleSprite.isVisible = false;
		}
		else {
			_battlefield.AddWordParticle("Not yet\ncharged!", _positionInMetres.x, _positionInMetres.y);
		}
	}

	public override void Update(float seconds)
	{
		// Runs the base update before GetRechargeProportion and isCharged are read below.
		base.Update(seconds);
		// Scaling the time step by the recharge proportion makes the shrine animate faster as it
		// charges; e.g. a proportion of 0.5 on a 0.02 s frame advances it 0.01 s, and a proportion
		// of 0 freezes it.
		_shrineAnimator.Update(GetRechargeProportion() * seconds);
		if (isCharged) {
			_sparkleSprite.isVisible = true;
			_sparkleAnimator.Update(seconds);
		}
	}
}
