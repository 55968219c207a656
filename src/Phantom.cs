/*
 * Defines an enemy ghost that spawns past the east edge and walks west. It stays half-transparent
 * and unattackable except while attacking. The state setter starts an alpha fade on each relevant
 * transition by recording the start alpha, the target alpha and the duration. Update advances that
 * fade every frame before handing the rest of the frame to the base unit. Rank scales damage and
 * health linearly from the Init values.
 */
using UnityEngine;

public class Phantom : Unit
{
	
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	/// <summary>
	/// Seconds to fade between the resting 0.5 alpha and full opacity, in either direction.
	/// </summary>
	protected const float FADE_IN_OUT_TIME = 0.5f;
	protected const float DYING_FADE_OUT_TIME = 2f;
	
	/// <summary>
	/// Fade state shared between the state setter, which fills it, and Update, which consumes it; a
	/// countdown of 0 means no fade is running.
	/// </summary>
	protected float _fadeCountdown;
	protected float _fadeDuration;
	protected float _startAlpha;
	protected float _endAlpha;
	
	static Phantom()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("ghost_moving_w_0", 0.1f);
		MOVING_ANIMATION.AddFrame("ghost_moving_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame("ghost_moving_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame("ghost_moving_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame("ghost_moving_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame("ghost_moving_w_5", 0.1f);
		MOVING_ANIMATION.AddFrame("ghost_moving_w_6", 0.1f);
		MOVING_ANIMATION.AddFrame("ghost_moving_w_7", 0.1f);
		
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("ghost_attacking_w_9", 0.1f);
		
		DYING_ANIMATION = new FSpriteAnimation();
		// A single frame held for 2 seconds, the same length as DYING_FADE_OUT_TIME, so the pose
		// does not change while the sprite fades out.
		DYING_ANIMATION.AddFrame("ghost_attacking_w_0", 2f);
	}
	
	public Phantom(Battlefield battlefield) : base(battlefield)
	{
		
	}
	
	protected override void Init()
	{
		SetInitialPositionInMetres(_battlefield.widthInMetres + 1f);
		
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;

		maximumAttackRange = 0.6f;
		damage = 15;
		hittingDelay = 1.1f;
		maxHealth = 60;
		speed = 1f;
		
		attackType = UnitAttackType.BLUNT;
		bloodType = UnitBloodType.MAGIC;
		
		_isAbleToHaveEmbeddedProjectiles = false;
		isAttackable = false;
		
		defaultState = UnitState.MOVING;
	}
	
	protected override void BuildContainer ()
	{
		base.BuildContainer ();
		
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		
		// Resting transparency; the state setter fades back to this same value when an attack
		// ends.
		_unitLayer.alpha = 0.5f;
		
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	
	public override UnitState state
	{
		set
		{
			if(_state != value)
			{
				UnitState oldState = _state;
				
				_state = value;
				
				// The branches are checked in order, so entering DYING from ATTACKING takes the
				// fade-to-zero branch rather than the fade-back-to-0.5 one.
				if(_state == UnitState.DECOMPOSING)
				{
					_decomposingCountdown = 0;
				}
				else if(_state == UnitState.DYING)
				{
					_battlefield.UnitDied(this);
					
					_fadeCountdown = DYING_FADE_OUT_TIME;
					_fadeDuration = DYING_FADE_OUT_TIME;
					// Starting from the current alpha rather than a fixed value lets a fade that
					// is interrupted midway continue without a jump.
					_startAlpha = _unitLayer.alpha;
					_endAlpha = 0f;
				}
				else if(_state == UnitState.ATTACKING)
				{
					_fadeCountdown = FADE_IN_OUT_TIME;
					_fadeDuration = FADE_IN_OUT_TIME;
					_startAlpha = _unitLayer.alpha;
					_endAlpha = 1f;
					
					isAttackable = true;
				}
				else if(oldState == UnitState.ATTACKING)
				{
					_fadeCountdown = FADE_IN_OUT_TIME;
					_fadeDuration = FADE_IN_OUT_TIME;
					_startAlpha = _unitLayer.alpha;
					_endAlpha = 0.5f;
					
					isAttackable = false;
				}
				
				SetUpAnimationForNewState(value);
			}
		}
	}
	
	public override float Update (float seconds)
	{
		if(_fadeCountdown > 0)
		{
			_fadeCountdown -= seconds;
			
			if(_fadeCountdown < 0)
			{
				_fadeCountdown = 0f;
			}
			
			// Linear interpolation: fading from 0.5 to 1 over 0.5 s, after 0.2 s the countdown is
			// 0.3, progress is 0.4 and alpha is 0.7. Clamping the countdown to 0 first makes the
			// last step land exactly on the end alpha.
			float fadeProgress = 1 - (_fadeCountdown / _fadeDuration);
			float diff = _endAlpha - _startAlpha;
			_unitLayer.alpha = _startAlpha + (diff * fadeProgress);
		}
		
		return base.Update(seconds);
	}
	
	protected override void PlayDeathSound ()
	{
		_battlefield.PlaySoundAt("sounds/phantom_death", this.positionInMetres.x, 0.6f);
	}

	public override void SetRank (int rank)
	{
		base.SetRank (rank);
		
		// Rank 0 gives 15 damage and 60 health; rank 2 gives 45 and 180.
		damage = 15 * (_rank + 1);
		maxHealth = 60 * (_rank + 1);
	}
}
