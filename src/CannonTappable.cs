/// <summary>
/// A one-shot cannon: a tap picks the first living, attackable non-GOOD unit in the battlefield's
/// unit list whose x lies 2 to 8 m beyond its own. It then fires a CannonballTowerProjectile at
/// that unit with this cannon's damage, along with a boom, a smoke discharge and its firing
/// animation. If no unit is in range it only shows a message and stays tappable. The projectile
/// constructor takes a shooter, so a GOOD-side DummyCannonballShooter carrying the damage is placed
/// at the muzzle; its other overrides are empty or return null.
/// </summary>
public class CannonTappable : Tappable
{
	public static FSpriteAnimation CANNON_ANIMATION;

	public static FSpriteAnimation SPARKS_ANIMATION;

	protected int _damage;
	protected Unit _target;

	protected FSpriteAnimator _cannonAnimator;
	protected Button _button;

	protected FSprite _sparksSprite;
	protected FSpriteAnimator _sparksAnimator;

	protected SmokeParticleManager _smokeManager;
	
	protected bool _isActivated;	// Whether it has been activated and is firing

	static CannonTappable()
	{
		CANNON_ANIMATION = new FSpriteAnimation();
		CANNON_ANIMATION.AddFrame("cannon_e_0", 0.1f);
		CANNON_ANIMATION.AddFrame("cannon_e_1", 0.1f);
		CANNON_ANIMATION.AddFrame("cannon_e_2", 0.1f);
		CANNON_ANIMATION.AddFrame("cannon_e_3", 0.1f);
		CANNON_ANIMATION.AddFrame("cannon_e_4", 0.1f);
		CANNON_ANIMATION.AddFrame("cannon_e_5", 0.1f);
		CANNON_ANIMATION.AddFrame("cannon_e_6", 0.1f);
		CANNON_ANIMATION.AddFrame("cannon_e_7", 0.1f);
		CANNON_ANIMATION.AddFrame("cannon_e_8", 0.1f);

		SPARKS_ANIMATION = new FSpriteAnimation();
		SPARKS_ANIMATION.AddFrame("gunner_sparks_0", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_1", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_2", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_3", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_4", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_5", 0.025f);
	}
	
	public CannonTappable(Battlefield battlefield) : base(battlefield)
	{
	}
	
	public override void Init()
	{
		// Default damage; the damage property can change it at any point before a tap copies it
		// onto the shooter.
		_damage = 30;
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		_cannonAnimator = new FSpriteAnimator(CANNON_ANIMATION, FAnimatorLoopType.NONE);
		_button = new BrightenButton(_cannonAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		_cannonAnimator.target = _button.backgroundSprite;
		_container.AddChild(_button);

		_sparksAnimator = new RandomNextFrameFSpriteAnimator(SPARKS_ANIMATION);
		_sparksSprite = new FSprite(_sparksAnimator.GetCurrentFrame());
		_sparksAnimator.target = _sparksSprite;
		_container.AddChild(_sparksSprite);

		_smokeManager = new SmokeParticleManager();
		_container.AddChild(_smokeManager);
	}
	
	#region Properties
	public int damage {
		get {
			return _damage;
		}
		set {
			_damage = value;
		}
	}
	#endregion Properties
	
	public void OnSignalRelease(Button button)	// Button is unused
	{
		if (!_isActivated) {	// Only do it the first time, don't want to fund cannons
			for (int n = 0; n < _battlefield.unitList.Count; n++) {
				Unit unit = _battlefield.unitList[n];
				if (unit.isAttackable && unit.side != UnitAllegiance.GOOD && !unit.isDead) {
					// Both bounds are inclusive: a cannon at x 10 accepts units from 12 to 18. The
					// first match in list order wins, not the nearest.
					if (unit.positionInMetres.x >= (positionInMetres.x + 2.0f)) {
						if (unit.positionInMetres.x <= (positionInMetres.x + 8.0f)) {
							_target = unit;
							break;
						}
					}
				}
			}

			// _isActivated is only set when a target was found, so an empty range leaves the
			// cannon ready for another tap.
			if (_target != null) {
				_isActivated = true;
				_sparksSprite.isVisible = false;
				_battlefield.PlaySoundAt("sounds/boom", positionInMetres.x, 1.0f);
				_smokeManager.AddCannonDischarge(25.6f, 6.4f, 150.0f, 3.0f, 85.0f, 10.0f);
				DummyCannonballShooter shooter = new DummyCannonballShooter(battlefield);
				shooter.SetPositionInMetres(positionInMetres.x + 0.3f, positionInMetres.y + 0.1f);
				shooter.damage = damage;
				CannonballTowerProjectile cannonball = new CannonballTowerProjectile(battlefield, shooter, _target);
				battlefield.AddProjectile(cannonball);
			}
			else {
				_battlefield.AddWordParticle("No target\nin range!", positionInMetres.x, positionInMetres.y);
			}
		}
	}
	
	public override void Update(float seconds)
	{
		// Sparks play until firing; afterwards only the non-looping firing animation advances,
		// until it reports finished.
		if (!_isActivated) {
			_sparksAnimator.Update(seconds);
		}
		else if (_isActivated && !_cannonAnimator.IsFinished()) {
			_cannonAnimator.Update(seconds);
		}
		
		// Smoke updates every frame, so the discharge puffs keep moving after firing.
		_smokeManager.Update(seconds);
	}
}

class DummyCannonballShooter : ProjectileUnit
{
	public DummyCannonballShooter(Battlefield battlefield) : base(battlefield)
	{
	}
	
	protected override void Init()
	{
		side = UnitAllegiance.GOOD;
	}
	
	protected override void BuildContainer()
	{
	}
	
	public override Projectile CreateProjectile()
	{
		return null;
	}
	
	public override void DoShootProjectileEffects()
	{
	}
	
	protected override void SetUpAnimationForNewState(UnitState newState)
	{
	}
}
