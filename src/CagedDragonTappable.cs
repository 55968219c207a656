/// <summary>
/// A cage that frees a WaterDragon after repeated taps. Early taps play an impact sound and a small
/// dust burst. The opening tap disables the door button, removes the caged dragon sprite, shows the
/// open cage, plays a crash with a larger burst and adds a WaterDragon 1 m along from the cage. The
/// twinkle hint animates only before the first tap, and Update advances both particle managers
/// every frame so that bursts finish.
/// </summary>
public class CagedDragonTappable : Tappable
{
	protected int _tapCount;

	protected Button _button;
	protected FSprite _dragonSprite;
	protected FSprite _cageSprite;
	protected FSprite _roofSprite;
	protected FSprite _twinkleSprite;
	protected FSpriteAnimator _twinkleAnimator;

	protected DustParticleManager _dustParticleManager;
	protected DustSpeckParticleManager _dustSpeckParticleManager;

	public CagedDragonTappable(Battlefield battlefield) : base(battlefield)
	{
	}

	public override void Init()
	{
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		_dragonSprite = new FSprite("caged_water_dragon");
		_container.AddChild(_dragonSprite);

		_cageSprite = new FSprite("cage_closed");
		_container.AddChild(_cageSprite);

		_button = new ChangeElementButton("cage_door_not_pressed", "cage_door_pressed");
		_button.SignalRelease += OnSignalRelease;
		_button.x = 44f;
		_button.y = -18f;
		_container.AddChild(_button);

		_roofSprite = new FSprite("cage_roof");
		_container.AddChild(_roofSprite);
		
		_twinkleAnimator = new FSpriteAnimator(UIConstants.TWINKLE_ANIMATION);
		_twinkleSprite = new FSprite(_twinkleAnimator.GetCurrentFrame());
		_twinkleSprite.x = 30;
		_twinkleSprite.y = 15;
		_twinkleAnimator.target = _twinkleSprite;
		_container.AddChild(_twinkleSprite);
		
		_dustParticleManager = new DustParticleManager();
		_container.AddChild(_dustParticleManager);
		
		_dustSpeckParticleManager = new DustSpeckParticleManager();
		_container.AddChild(_dustSpeckParticleManager);
	}

	public void OnSignalRelease(Button button)
	{
		_tapCount++;

		// Tap counts 1 to 10 take the else branch, so the eleventh release opens the cage.
		if (_tapCount > 10) {

			_button.isEnabled = false;
			_dragonSprite.RemoveFromContainer();
			_cageSprite.SetElementByName("cage_open");
			_battlefield.PlaySoundAt("sounds/wood_crash", positionInMetres.x, 1.0f);
			
			_dustParticleManager.AddDust(3, 60.0f, -7.0f, 5.0f, 5.0f, 8.0f);
			_dustSpeckParticleManager.AddDustSpeck(10, 60.0f, -7.0f, 2.0f, 2.0f, 16.0f);
			
			var waterDragon = new WaterDragon(_battlefield);
			waterDragon.SetInitialPositionInMetres(_positionInMetres.x + 1.0f);
			_battlefield.AddUnit(waterDragon);
		}
		else {

			_battlefield.PlaySoundAt("sounds/Impact_Bonebreak", positionInMetres.x, 1.0f);
			
			_dustParticleManager.AddDust(2, 60.0f, -7.0f, 5.0f, 5.0f, 8.0f);
			_dustSpeckParticleManager.AddDustSpeck(3, 60.0f, -7.0f, 2.0f, 2.0f, 20.0f);
		}
		
		// Checked after either branch, so the first tap removes the twinkle whatever else happens.
		if (_tapCount == 1) {
			_twinkleSprite.RemoveFromContainer();
		}
	}

	public override void Update(float seconds)
	{
		_dustParticleManager.Update(seconds);
		_dustSpeckParticleManager.Update(seconds);
		// The twinkle stops animating once it is removed on the first tap.
		if (_tapCount == 0) {
			_twinkleAnimator.Update(seconds);
		}
	}
}
