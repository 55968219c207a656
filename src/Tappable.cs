/*
 * Defines battlefield objects that the player taps, or that run on their own timers, all built on
 * the abstract Tappable base. The base constructor calls Init and then BuildContainer, so each
 * subclass sets its default numbers and builds its sprites, buttons and particle managers into one
 * FContainer before its own constructor body runs. After that, the owner calls Update every frame
 * with the elapsed seconds. Button releases change flags or counters, and Update turns those into
 * animation, sounds, units, projectiles and effects. RechargingTappable adds a countdown that
 * gates taps until it reaches zero.
 */
using UnityEngine;

/// <summary>
/// A tomb that opens one step per tap. On the fifth tap it plays the rest of its animation, and at
/// the end it adds a GhostKnight to the battlefield.
/// </summary>
public class GhostPaladinTombTappable : Tappable
{
	/// <summary>
	/// Static, so every tomb instance shares these eleven frames of 0.1 s each.
	/// </summary>
	protected static FSpriteAnimation OPENING_TOMB_ANIMATION;
	
	/// <summary>
	/// Stays 0 until the first tap. Values 1 to 4 select frames 1 to 4 directly, and anything above
	/// 4 hands playback to Update.
	/// </summary>
	protected int _tapCount;
	
	protected bool _isFinalSoundPlayed;
	
	protected Button _button;
	protected FSpriteAnimator _openingTombAnimator;
	
	protected FSprite _twinkleSprite;
	protected FSpriteAnimator _twinkleAnimator;
	
	protected MagicSparkParticleManager _magicParticleManager;
	
	static GhostPaladinTombTappable()
	{
		OPENING_TOMB_ANIMATION = new FSpriteAnimation();
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_0", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_1", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_2", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_3", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_4", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_5", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_6", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_7", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_8", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_9", 0.1f);
		OPENING_TOMB_ANIMATION.AddFrame("decoration_green_tomb_10", 0.1f);
	}
	
	public GhostPaladinTombTappable(Battlefield battlefield) : base(battlefield)
	{
	}
	
	public override void Init()
	{
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		
		_openingTombAnimator = new FSpriteAnimator(OPENING_TOMB_ANIMATION, 1);
		// The button is built from the animator's current frame, and the animator then targets its
		// background sprite, so frame changes show on the button itself.
		_button = new BrightenButton(_openingTombAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		_openingTombAnimator.target = _button.backgroundSprite;
		_container.AddChild(_button);
		
		_twinkleAnimator = new FSpriteAnimator(UIConstants.TWINKLE_ANIMATION);
		_twinkleSprite = new FSprite(_twinkleAnimator.GetCurrentFrame());
		_twinkleSprite.x = 5;
		_twinkleSprite.y = 5;
		_twinkleAnimator.target = _twinkleSprite;
		_container.AddChild(_twinkleSprite);
		
		_magicParticleManager = new MagicSparkParticleManager();
		_container.AddChild(_magicParticleManager);
	}
	
	public void OnSignalRelease(Button button)
	{
		// The counter rises before the checks below, so the first tap sees 1 and skips to frame 1.
		_tapCount++;
		if(_tapCount <= 4)
		{
			_openingTombAnimator.SkipToFrame(_tapCount);
		}
		// The stone sound plays on every tap, including the fifth.
		_battlefield.PlaySoundAt("sounds/dragging_stone", positionInMetres.x);
		if(_tapCount > 4)
		{
			// From the fifth tap on, the button is disabled and Update drives the animator each
			// frame instead of taps.
			_button.isEnabled = false;
		}
		if(_tapCount == 1)
		{
			// Only the first tap removes the twinkle, which tells the player the tomb has not been
			// touched.
			_twinkleSprite.RemoveFromContainer();
		}
	}
	
	public override void Update(float seconds)
	{
		if(_tapCount > 4)
		{
			// Once the animator finishes, this branch is skipped, so the sound, spout and knight
			// below cannot repeat.
			if(!_openingTombAnimator.IsFinished())
			{
				_openingTombAnimator.Update(seconds);
				if(!_isFinalSoundPlayed)
				{
					// This fires when the animator passes index 8, the ninth of the eleven frames.
					// The flag keeps the drop sound to one play even though the index stays above
					// 8 for the remaining frames.
					if(_openingTombAnimator.currentFrameIndex > 8)
					{
						battlefield.PlaySoundAt("sounds/dropping_stone", positionInMetres.x);
						_isFinalSoundPlayed = true;
					}
				}
				// Finishing is checked straight after Update, inside the unfinished branch, so the
				// reward runs exactly once, on the frame the animation ends.
				if(_openingTombAnimator.IsFinished())
				{
					// The vertical offset depends on the tomb's own y. For y = 1 it is (2.5 -
					// 1.15) * 64 = 86.4.
					_magicParticleManager.AddSpout(0, (2.5f - (_positionInMetres.y + 0.15f))*64f, 7);
					_battlefield.PlaySoundAt("sounds/ghost", _positionInMetres.x);
					_battlefield.AddWordParticle("Unfettered\nGhost Knight", _positionInMetres.x, _positionInMetres.y);
					GhostKnight ghostKnight = new GhostKnight(battlefield);
					battlefield.AddUnit(ghostKnight);
				}
			}
			// The particle manager is updated only after the fifth tap, which is when its spout
			// can exist.
			_magicParticleManager.Update(seconds);
		}
		else if(_tapCount == 0)
		{
			// The twinkle animates only while the tomb is untouched.
			_twinkleAnimator.Update(seconds);
		}
	}
}
/// <summary>
/// A basket that waits for a single tap, plays its opening animation, then poisons every attackable
/// unit not on the GOOD side with poisonDamage.
/// </summary>
public class GreenBasketPoisonTappable : Tappable
{
	protected static FSpriteAnimation OPENING_ANIMATION;
	
	protected int _poisonDamage;
	
	protected Button _button;
	protected FSpriteAnimator _openingAnimator;
	
	protected FSprite _twinkleSprite;
	protected FSpriteAnimator _twinkleAnimator;
	
	protected PoisonParticleManager _poisonParticleManager;
	
	protected bool _isActivated;
	
	/// <summary>
	/// This starts at 0, so the first Update already drops it to zero or below and emits puffs at
	/// once.
	/// </summary>
	protected float _puffCountdown;
	
	static GreenBasketPoisonTappable()
	{
		OPENING_ANIMATION = new FSpriteAnimation();
		OPENING_ANIMATION.AddFrame("decoration_green_basket_0", 0.1f);
		OPENING_ANIMATION.AddFrame("decoration_green_basket_1", 0.1f);
		OPENING_ANIMATION.AddFrame("decoration_green_basket_2", 0.1f);
		OPENING_ANIMATION.AddFrame("decoration_green_basket_3", 0.1f);
		OPENING_ANIMATION.AddFrame("decoration_green_basket_4", 0.1f);
		OPENING_ANIMATION.AddFrame("decoration_green_basket_5", 0.1f);
		OPENING_ANIMATION.AddFrame("decoration_green_basket_6", 0.1f);
		OPENING_ANIMATION.AddFrame("decoration_green_basket_7", 0.1f);
		OPENING_ANIMATION.AddFrame("decoration_green_basket_8", 0.1f);
	}
	public GreenBasketPoisonTappable(Battlefield battlefield) : base(battlefield)
	{
	}
	
	public override void Init()
	{
		// Set through the property, so a subclass that overrides nothing still gets 120 damage.
		poisonDamage = 120;
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();

		_openingAnimator = new FSpriteAnimator(OPENING_ANIMATION, 1);
		_button = new BrightenButton(_openingAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		_openingAnimator.target = _button.backgroundSprite;
		_container.AddChild(_button);
		
		_twinkleAnimator = new FSpriteAnimator(UIConstants.TWINKLE_ANIMATION);
		_twinkleSprite = new FSprite(_twinkleAnimator.GetCurrentFrame());
		_twinkleSprite.x = 5;
		_twinkleSprite.y = 5;
		_twinkleAnimator.target = _twinkleSprite;
		_container.AddChild(_twinkleSprite);
		
		_poisonParticleManager = new PoisonParticleManager();
		_container.AddChild(_poisonParticleManager);
	}
	
	public void OnSignalRelease(Button button)
	{
		// The flag makes any later release do nothing, even if the button is still reported.
		if(!_isActivated)
		{
			_isActivated = true;
			_button.isEnabled = false;
			_twinkleSprite.RemoveFromContainer();
		}
	}
	
	public int poisonDamage
	{
		get
		{
			return _poisonDamage;
		}
		set
		{
			_poisonDamage = value;
		}
	}
	
	public override void Update(float seconds)
	{
		if(_isActivated)
		{
			if(!_openingAnimator.IsFinished())
			{
				_openingAnimator.Update(seconds);
				// The animation finishing inside this branch means poison is applied exactly once.
				if(_openingAnimator.IsFinished())
				{
					_poisonParticleManager.AddPoisonGasCloud(40, 0, 0, 16);
					for(int i = 0; i < battlefield.unitList.Count; i++)
					{
						// The loop checks only isAttackable and side, so every unit on any side
						// other than GOOD is hit.
						if(battlefield.unitList[i].isAttackable && battlefield.unitList[i].side != UnitAllegiance.GOOD)
						{
							EffectsManager.ApplyPoisonEffect(battlefield.unitList[i], poisonDamage);
						}
					}
					_battlefield.AddWordParticle("Poison!", _positionInMetres.x, _positionInMetres.y);
				}
			}
			// While the basket is still opening, it emits a small cloud every 0.25 s. The
			// countdown carries over from the idle state, so the first cloud may come early.
			if(!_openingAnimator.IsFinished())
			{
				_puffCountdown -= seconds;
				while(_puffCountdown <= 0)
				{
					_poisonParticleManager.AddPoisonGasCloud(2, 7.5f, -5, 13);
					_puffCountdown += 0.25f;
				}
			}
		}
		else
		{
			// While idle, it emits two puffs every 0.5 s at x = 15 and x = -15. The while loop
			// catches up if one frame spans several periods.
			_puffCountdown -= seconds;
			while(_puffCountdown <= 0)
			{
				_poisonParticleManager.AddPoisonGasPuff(1, 15, -5, 10);
				_poisonParticleManager.AddPoisonGasPuff(1, -15, -5, 10);
				_puffCountdown += 0.5f;
			}
			_twinkleAnimator.Update(seconds);
		}
		// The particle manager is updated in every state, so the clouds keep moving after the
		// poison lands.
		_poisonParticleManager.Update(seconds);
	}
}
/// <summary>
/// A gunner that, once charged, fires a cannonball at an enemy 2 to 8 m ahead. It then needs 5 s to
/// recharge.
/// </summary>
public class GunnerTappable : RechargingTappable
{
	public static FSpriteAnimation GUNNER_ANIMATION;
	public static FSpriteAnimation SPARKS_ANIMATION;
	
	protected int _damage;
	
	protected Unit _target;
	
	protected bool _isFiring;
	
	protected FSpriteAnimator _gunnerAnimator;
	
	protected Button _button;
	
	protected FSprite _sparksSprite;
	protected FSpriteAnimator _sparksAnimator;
	
	protected SmokeParticleManager _smokeManager;
	
	protected float _firingTime;
	
	/// <summary>
	/// This makes the projectile launch once per firing, at the 0.4 s mark, even though firing
	/// lasts for the whole animation.
	/// </summary>
	protected bool _isProjectileLoosed;
	
	static GunnerTappable()
	{
		GUNNER_ANIMATION = new FSpriteAnimation();
		GUNNER_ANIMATION.AddFrame("gunner_0", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_1", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_2", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_3", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_4", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_5", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_6", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_7", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_8", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_9", 0.1f);
		GUNNER_ANIMATION.AddFrame("gunner_10", 0.1f);
		
		SPARKS_ANIMATION = new FSpriteAnimation();
		SPARKS_ANIMATION.AddFrame("gunner_sparks_0", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_1", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_2", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_3", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_4", 0.025f);
		SPARKS_ANIMATION.AddFrame("gunner_sparks_5", 0.025f);
	}
	
	/// <summary>
	/// Passes a 5 s recharge to RechargingTappable.
	/// </summary>
	public GunnerTappable(Battlefield battlefield) : base(battlefield, 5)
	{
	}

	public override void Init()
	{	
		_damage = 100;
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		
		_gunnerAnimator = new FSpriteAnimator(GUNNER_ANIMATION, 1);
		_button = new BrightenButton(_gunnerAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		_gunnerAnimator.target = _button.backgroundSprite;
		_container.AddChild(_button);
		
		_sparksAnimator = new RandomNextFrameFSpriteAnimator(SPARKS_ANIMATION);
		_sparksSprite = UIConstants.BattlefieldSprite(_sparksAnimator.GetCurrentFrame());
		_sparksSprite.isVisible = false;
		_sparksAnimator.target = _sparksSprite;
		_container.AddChild(_sparksSprite);
		
		_smokeManager = new SmokeParticleManager();
		_container.AddChild(_smokeManager);
	}
	
	public int damage
	{
		get
		{
			return _damage;
		}
		set
		{
			_damage = value;
		}
	}
	
	protected void OnSignalRelease(Button button)
	{
		if(isCharged)
		{
			_target = null;
			// The target is the first matching unit in list order, not the nearest. A gunner at x
			// = 3 accepts units with x from 5 to 11 inclusive.
			for(int i = 0; i < _battlefield.unitList.Count; i++)
			{
				Unit unit = _battlefield.unitList[i];
				if(unit.isAttackable && unit.side != UnitAllegiance.GOOD && !unit.isDead)
				{
					if(unit.positionInMetres.x >= positionInMetres.x + 2)
					{
						if(unit.positionInMetres.x <= positionInMetres.x + 8)
						{
							_target = unit;
							break;
						}
					}
				}
			}
			
			if(_target != null)
			{
				_isFiring = true;
				_firingTime = 0;
				_isProjectileLoosed = false;
				// Discharge restarts the recharge countdown, so isCharged stays false until a full
				// recharge time has passed again.
				Discharge();
				_sparksSprite.isVisible = false;
			}
			else
			{
				_battlefield.AddWordParticle("No target\nin range!", _positionInMetres.x, _positionInMetres.y);
			}
		}
		else
		{
			_battlefield.AddWordParticle("Still\nreloading!", _positionInMetres.x, _positionInMetres.y);
		}
	}
	
	public override void Update(float seconds)
	{
		// The state is captured before base.Update, so the comparison below is true only on the
		// one frame charging completes.
		bool wasCharged = isCharged;
		base.Update(seconds);
		if(!wasCharged && isCharged)
		{
			_battlefield.AddWordParticle("Ready\nto fire!", _positionInMetres.x, _positionInMetres.y);
			_battlefield.PlaySoundAt("sounds/fuse", _positionInMetres.x);
			_sparksSprite.isVisible = true;
		}
		
		if(_isFiring)
		{
			_firingTime += seconds;
			
			// The firing time adds up across frames. With 0.1 s frames, the cannonball launches on
			// the fourth frame after the tap.
			if(!_isProjectileLoosed && _firingTime >= 0.4f)
			{
				_battlefield.PlaySoundAt("sounds/boom", _positionInMetres.x);
				_smokeManager.AddCannonDischarge(25.6f, 6.4f, 150, 3, 85, 10);
				
				// The cannonball takes its damage and starting point from a shooter object. This
				// one is placed 0.3 m right and 0.1 m up from the gunner and carries this gunner's
				// damage.
				DummyCannonballShooter dummyShooter = new DummyCannonballShooter(battlefield);
				dummyShooter.SetPositionInMetres(positionInMetres.x + 0.3f, positionInMetres.y + 0.1f);
				dummyShooter.damage = damage;
				CannonballTowerProjectile cannonball = new CannonballTowerProjectile(battlefield, dummyShooter, _target);
				_battlefield.AddProjectile(cannonball);
				_isProjectileLoosed = true;
			}
			
			_gunnerAnimator.Update(seconds);
			// Rewinding puts the gunner back on its first frame so the next shot replays the full
			// animation.
			if(_gunnerAnimator.IsFinished())
			{
				_isFiring = false;
				_gunnerAnimator.Rewind();
			}
		}
		
		// The sparks animate only while charged. They are shown when charging completes and hidden
		// on firing.
		if(isCharged)
		{
			_sparksAnimator.Update(seconds);
		}
		
		_smokeManager.Update(seconds);
	}
}
/// <summary>
/// A shrine that needs 20 s to charge. When tapped while charged, it applies an inspiration effect
/// to every GOOD unit.
/// </summary>
public class InspiringShrineTappable : RechargingTappable
{
	public static FSpriteAnimation SHRINE_ANIMATION;
	public static FSpriteAnimation SPARKLE_ANIMATION;
	
	static InspiringShrineTappable()
	{
		SHRINE_ANIMATION = new FSpriteAnimation();
		SHRINE_ANIMATION.AddFrame("blue_soulstone_0", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_1", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_2", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_3", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_4", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_5", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_6", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_7", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_8", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_9", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_10", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_11", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_12", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_13", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_14", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_15", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_16", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_17", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_18", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_19", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_20", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_21", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_22", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_23", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_24", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_25", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_26", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_27", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_28", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_29", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_30", 0.025f);
		SHRINE_ANIMATION.AddFrame("blue_soulstone_31", 0.025f);
		
		SPARKLE_ANIMATION = new FSpriteAnimation();
		SPARKLE_ANIMATION.AddFrame("sparkle_0", 0.05f);
		SPARKLE_ANIMATION.AddFrame("sparkle_1", 0.05f);
		SPARKLE_ANIMATION.AddFrame("sparkle_2", 0.05f);
		SPARKLE_ANIMATION.AddFrame("sparkle_3", 0.05f);
		SPARKLE_ANIMATION.AddFrame("sparkle_4", 0.05f);
	}
	
	protected Button _button;
	protected FSpriteAnimator _shrineAnimator;
	
	protected FSpriteAnimator _sparkleAnimator;
	protected FSprite _sparkleSprite;
	
	public InspiringShrineTappable(Battlefield battlefield) : base(battlefield, 20)
	{
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		
		_shrineAnimator = new FSpriteAnimator(SHRINE_ANIMATION);
		_button = new BrightenButton(_shrineAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		_shrineAnimator.target = _button.backgroundSprite;
		_container.AddChild(_button);
		
		_sparkleAnimator = new RandomNextFrameFSpriteAnimator(SPARKLE_ANIMATION);
		_sparkleSprite = UIConstants.BattlefieldSprite(_sparkleAnimator.GetCurrentFrame());
		_sparkleSprite.y = 12f;
		_sparkleSprite.isVisible = false;
		_sparkleAnimator.target = _sparkleSprite;
		_container.AddChild(_sparkleSprite);
	}
	
	protected void OnSignalRelease(Button button)
	{
		if(isCharged)
		{
			Discharge();
			_battlefield.AddWordParticle("Divine\nInspiration", _positionInMetres.x, _positionInMetres.y);
			// Units are filtered only by side, so every GOOD unit in the list is inspired.
			for(int i = 0; i < _battlefield.unitList.Count; i++)
			{
				if(_battlefield.unitList[i].side == UnitAllegiance.GOOD)
				{
					EffectsManager.ApplyInspirationEffect(_battlefield.unitList[i], 2.0f, 5);
				}
			}
			_sparkleSprite.isVisible = false;
		}
		else
		{
			_battlefield.AddWordParticle("Not yet\ncharged!", _positionInMetres.x, _positionInMetres.y);
		}
	}
	
	public override void Update(float seconds)
	{
		base.Update(seconds);
		// Scaling the time by recharge proportion makes the shrine animate faster as it charges.
		// At proportion 0, right after Discharge, it freezes. At 1 its 32 frames of 0.025 s take
		// 0.8 s per cycle.
		_shrineAnimator.Update(GetRechargeProportion()*seconds);
		// The sparkle is made visible again on every charged frame, and the tap handler hides it
		// on discharge.
		if(isCharged)
		{
			_sparkleSprite.isVisible = true;
			_sparkleAnimator.Update(seconds);
		}
	}
}
/// <summary>
/// A catacomb that spawns a RagingZombie every spawnInterval seconds. It shows a zombie sprite
/// rising as the next spawn approaches.
/// </summary>
public class RagingZombieCatacombsTappable : Tappable
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	
	protected float _spawnInterval;
	protected float _spawnCountdown;
	protected int _spawnRank;
	
	protected FSprite _emergingZombieSprite;
	protected FSpriteAnimator _emergingZombieAnimator;
	
	static RagingZombieCatacombsTappable()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("green_zombie_moving_s_0", 0.1f);
		MOVING_ANIMATION.AddFrame("green_zombie_moving_s_1", 0.1f);
		MOVING_ANIMATION.AddFrame("green_zombie_moving_s_2", 0.1f);
		MOVING_ANIMATION.AddFrame("green_zombie_moving_s_3", 0.1f);
		MOVING_ANIMATION.AddFrame("green_zombie_moving_s_4", 0.1f);
		MOVING_ANIMATION.AddFrame("green_zombie_moving_s_5", 0.1f);
		MOVING_ANIMATION.AddFrame("green_zombie_moving_s_6", 0.1f);
		MOVING_ANIMATION.AddFrame("green_zombie_moving_s_7", 0.1f);
	}
	
	public RagingZombieCatacombsTappable(Battlefield battlefield) : base(battlefield)
	{
	}
	
	public override void Init()
	{
		// Setting the property also resets the countdown, so the first zombie comes a full 5 s
		// after construction.
		spawnInterval = 5;
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		
		_emergingZombieAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_emergingZombieSprite = UIConstants.BattlefieldSprite(_emergingZombieAnimator.GetCurrentFrame());
		_emergingZombieSprite.x = 16.64f;
		_emergingZombieAnimator.target = _emergingZombieSprite;
		_container.AddChild(_emergingZombieSprite);
		
		FSprite entrance = UIConstants.BattlefieldSprite("decoration_mine_entrance");
		entrance.y = 15f;
		_container.AddChild(entrance);
	}
	
	public float spawnInterval
	{
		get
		{
			return _spawnInterval;
		}
		set
		{
			// Assigning an interval restarts the countdown from the full new value.
			_spawnInterval = value;
			_spawnCountdown = value;
		}
	}
	
	public int spawnRank
	{
		get
		{
			// spawnRank is never set here, so it stays 0 unless the owner assigns it.
			return _spawnRank;
		}
		set
		{
			_spawnRank = value;
		}
	}

	public override void Update(float seconds)
	{
		_spawnCountdown -= seconds;
		// A while loop, not an if, so a long frame spawns every unit that was due. With an
		// interval of 5 and a 12 s frame, starting from 5, it spawns two units and leaves 3 s.
		// An interval of zero or less never ends this loop.
		while(_spawnCountdown <= 0)
		{
			RagingZombie zombie = new RagingZombie(battlefield);
			// New zombies appear 0.26 m right of the catacomb on path 0.
			zombie.SetInitialPositionInMetres(positionInMetres.x + 0.26f);
			zombie.path = 0;
			zombie.weight = 0;
			zombie.SetRank(_spawnRank);
			battlefield.AddUnit(zombie);
			
			_spawnCountdown += _spawnInterval;
		}
		
		// After the spawn loop the countdown lies in (0, interval], so proportion lies in (0, 1].
		// With an interval of 5 and 2.5 s left, it is 0.5.
		float proportion = _spawnCountdown/_spawnInterval;
		
		_emergingZombieAnimator.Update(seconds);
		float maxEmergeDist = Unit.PATH_Y[0] - positionInMetres.y;
		float emergeDist = (1 - proportion)*maxEmergeDist;
		// The sprite rises linearly from y = 40 as the spawn nears. If PATH_Y[0] minus the
		// catacomb's y is 1, proportion 0.5 gives -0.5 * 64 + 40 = 8.
		_emergingZombieSprite.y = -emergeDist*64f + 40f;
	}
}
/// <summary>
/// A tappable that counts down rechargingTime seconds until it is charged. Subclasses check
/// isCharged on tap and call Discharge to start over.
/// </summary>
public class RechargingTappable : Tappable
{
	protected float _rechargingTime;
	protected float _rechargeCountdown;
	
	protected bool _isCharged;
	
	/// <summary>
	/// Without an explicit time, it uses 10 s.
	/// </summary>
	public RechargingTappable(Battlefield battlefield) : this(battlefield, 10)
	{
	}

	public RechargingTappable(Battlefield battlefield, float rechargingTime) : base(battlefield)
	{
		// These assignments run after the base constructor has already called Init and
		// BuildContainer, so a value set through rechargingTime in a subclass Init is replaced by
		// the constructor argument.
		_rechargingTime = rechargingTime;
		_rechargeCountdown = rechargingTime;
		_isCharged = false;
	}

	public override void Init()
	{		
	}
	
	public float rechargingTime
	{
		get
		{
			return _rechargingTime;
		}
		// The setter restarts the countdown but leaves _isCharged as it was, so a charged object
		// stays charged until Discharge.
		set
		{
			_rechargingTime = value;
			_rechargeCountdown = value;
		}
	}

	public bool isCharged
	{
		get
		{
			return _isCharged;
		}
	}
	
	public void Discharge()
	{
		// This clears the charge and reloads the full countdown. Update then counts down again
		// from the next frame.
		_isCharged = false;
		_rechargeCountdown = rechargingTime;
	}
	
	public float GetRechargeProportion()
	{
		// The proportion runs from 0 right after Discharge to 1 when charged. With 20 s total and
		// 5 s left, it is 0.75.
		return 1 - _rechargeCountdown/_rechargingTime;
	}
	
	public override void Update(float seconds)
	{
		if(!isCharged)
		{
			_rechargeCountdown -= seconds;
			if(_rechargeCountdown <= 0)
			{
				// Clamping to 0 keeps GetRechargeProportion at exactly 1 while charged, rather
				// than going above it.
				_rechargeCountdown = 0;
				_isCharged = true;
			}
		}
	}
}

/// <summary>
/// A chest that opens on one tap, then grants goldBonus gold when its animation ends.
/// </summary>
public class RedLinedChestTappable : Tappable
{
	protected static FSpriteAnimation OPENING_ANIMATION;
	
	protected int _goldBonus;
	
	protected bool _isActivated;
	
	protected bool _isFinished;
	
	protected Button _button;
	protected FSpriteAnimator _openingChestAnimator;
	
	protected FSprite _twinkleSprite;
	protected FSpriteAnimator _twinkleAnimator;
	
	static RedLinedChestTappable()
	{
		OPENING_ANIMATION = new FSpriteAnimation();
		OPENING_ANIMATION.AddFrame("decoration_red_lined_chest_0", 0.05f);
		OPENING_ANIMATION.AddFrame("decoration_red_lined_chest_1", 0.05f);
		OPENING_ANIMATION.AddFrame("decoration_red_lined_chest_2", 0.05f);
		OPENING_ANIMATION.AddFrame("decoration_red_lined_chest_3", 0.05f);
		OPENING_ANIMATION.AddFrame("decoration_red_lined_chest_4", 0.05f);
		OPENING_ANIMATION.AddFrame("decoration_red_lined_chest_5", 0.05f);
		OPENING_ANIMATION.AddFrame("decoration_red_lined_chest_6", 0.05f);
		OPENING_ANIMATION.AddFrame("decoration_red_lined_chest_7", 0.05f);
		OPENING_ANIMATION.AddFrame("decoration_red_lined_chest_8", 0.05f);
	}
	
	public RedLinedChestTappable(Battlefield battlefield) : base(battlefield)
	{
	}
	
	public int goldBonus
	{
		get
		{
			return _goldBonus;
		}
		set
		{
			_goldBonus = value;
		}
	}
	
	public override void Init()
	{
		// Init runs before the constructor body, so 10 gold is the default unless the owner
		// changes goldBonus later.
		goldBonus = 10;
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		
		_openingChestAnimator = new FSpriteAnimator(OPENING_ANIMATION, 1);
		_button = new BrightenButton(_openingChestAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_button.SignalRelease += OnSignalRelease;
		_openingChestAnimator.target = _button.backgroundSprite;
		_container.AddChild(_button);
		
		_twinkleAnimator = new FSpriteAnimator(UIConstants.TWINKLE_ANIMATION);
		_twinkleSprite = UIConstants.BattlefieldSprite(_twinkleAnimator.GetCurrentFrame());
		_twinkleSprite.x = 5;
		_twinkleSprite.y = 5;
		_twinkleAnimator.target = _twinkleSprite;
		_container.AddChild(_twinkleSprite);
	}
	
	protected void OnSignalRelease(Button button)
	{
		if(!_isActivated)
		{
			_isActivated = true;
			// The released button is the same _button this handler is subscribed to.
			button.isEnabled = false;
			_twinkleSprite.RemoveFromContainer();
		}
	}
	
	public override void Update(float seconds)
	{
		if(_isFinished)
		{
			// Once finished, Update returns at once, so the gold, text and coin sound happen a
			// single time.
			return;
		}
		
		if(_isActivated)
		{
			_openingChestAnimator.Update(seconds);
			// The finished flag is taken straight from the animator on the frame it completes,
			// which triggers the reward below.
			_isFinished = _openingChestAnimator.IsFinished();
			if(_isFinished)
			{
				_battlefield.GoldEarned(goldBonus);
				// The text is placed 0.5 m lower in y than the chest and shows the bonus, for
				// example "+10 Gold".
				_battlefield.AddWordParticle("+" + goldBonus + " Gold", _positionInMetres.x, _positionInMetres.y - 0.5f);
				_battlefield.PlaySoundAt("sounds/coins", _positionInMetres.x);
			}
		}
		else
		{
			_twinkleAnimator.Update(seconds);
		}
	}
}
/// <summary>
/// A lair that spawns a RedSpider at its own x every spawnInterval seconds. It raises a spider
/// sprite as the next spawn nears.
/// </summary>
public class RedSpiderLairTappable : Tappable
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	
	protected float _spawnInterval;
	protected float _spawnCountdown;
	
	protected FSprite _emergingSpiderSprite;
	protected FSpriteAnimator _emergingSpiderAnimator;
	
	static RedSpiderLairTappable()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("red_spider_moving_s_0", 0.1f);
		MOVING_ANIMATION.AddFrame("red_spider_moving_s_1", 0.1f);
		MOVING_ANIMATION.AddFrame("red_spider_moving_s_2", 0.1f);
		MOVING_ANIMATION.AddFrame("red_spider_moving_s_3", 0.1f);
		MOVING_ANIMATION.AddFrame("red_spider_moving_s_4", 0.1f);
		MOVING_ANIMATION.AddFrame("red_spider_moving_s_5", 0.1f);
		MOVING_ANIMATION.AddFrame("red_spider_moving_s_6", 0.1f);
		MOVING_ANIMATION.AddFrame("red_spider_moving_s_7", 0.1f);
	}
	
	public RedSpiderLairTappable(Battlefield battlefield) : base(battlefield)
	{
	}

	public override void Init()
	{
		spawnInterval = 5;
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		
		_emergingSpiderAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_emergingSpiderSprite = UIConstants.BattlefieldSprite(_emergingSpiderAnimator.GetCurrentFrame());
		_emergingSpiderAnimator.target = _emergingSpiderSprite;
		_container.AddChild(_emergingSpiderSprite);
		
		_container.AddChild(UIConstants.BattlefieldSprite("spider_lair"));
	}
	
	public float spawnInterval
	{
		get
		{
			return _spawnInterval;
		}
		set
		{
			_spawnInterval = value;
			_spawnCountdown = value;
		}
	}

	public override void Update(float seconds)
	{
		_spawnCountdown -= seconds;
		// This works like the catacomb loop. Several spiders can be spawned in one long frame, and
		// it never ends if spawnInterval is zero or less.
		while(_spawnCountdown <= 0)
		{
			RedSpider spider = new RedSpider(battlefield);
			spider.SetInitialPositionInMetres(positionInMetres.x);
			spider.path = 0;
			spider.weight = 0;
			battlefield.AddUnit(spider);
			
			_spawnCountdown += _spawnInterval;
		}
		
		float proportion = _spawnCountdown/_spawnInterval;
		
		_emergingSpiderAnimator.Update(seconds);
		float maxEmergeDist = Unit.PATH_Y[0] - positionInMetres.y;
		float emergeDist = (1 - proportion)*maxEmergeDist;
		// Unlike the catacomb, there is no 40 offset, so the sprite starts at y = 0 and moves by
		// emergeDist * 64.
		_emergingSpiderSprite.y = -emergeDist*64f;
	}
}
/// <summary>
/// Base for every battlefield object that can be tapped. It holds the battlefield, a metre position
/// and the display container.
/// </summary>
public abstract class Tappable
{
	protected Battlefield _battlefield;
	protected Vector2 _positionInMetres;
	
	protected FContainer _container;
	
	protected bool _isEnabled;
	
	public Tappable(Battlefield battlefield)
	{
		_battlefield = battlefield;
		// Init and BuildContainer are virtual calls from the constructor, so subclass overrides
		// run before the subclass constructor bodies. They must rely only on the battlefield and
		// on field initializers.
		Init();
		BuildContainer();
	}
	
	public Battlefield battlefield
	{
		get
		{
			return _battlefield;
		}
	}
	
	/// <summary>
	/// Vector2 is a struct, so callers get a copy. The position changes only through
	/// SetPositionInMetres.
	/// </summary>
	public Vector2 positionInMetres
	{
		get
		{
			return _positionInMetres;
		}
	}
	
	public virtual void SetPositionInMetres(float x, float y)
	{
		_positionInMetres.x = x;
		_positionInMetres.y = y;
	}
	
	public FContainer container
	{
		get
		{
			return _container;
		}
	}
	
	public bool isEnabled
	{
		get
		{
			return _isEnabled;
		}
		set
		{
			_isEnabled = value;
		}
	}

	public abstract void Init();
	
	public virtual void BuildContainer()
	{
		// Subclass overrides call this first, because every one of them adds children to
		// _container.
		_container = new FContainer();
	}

	/// <summary>
	/// Called every frame with elapsed seconds. Every subclass drives its timers and animators from
	/// this.
	/// </summary>
	public abstract void Update(float seconds);
}
