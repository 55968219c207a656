/*
 * Stops the target's scaled time while stunned and shows a stars animation above it that fades in
 * and out. A static constructor builds one good and one evil frame sequence, shared by every
 * instance. Each instance gets its own animator and sprite, which Update advances.
 * EffectsManager.ApplyStunEffect lengthens a live stun instead of adding another.
 */
using UnityEngine;

public class StunEffect : UnitEffect {
	
	protected static FSpriteAnimation GOOD_GROGGY_STARS_ANIMATION;
	protected static FSpriteAnimation EVIL_GROGGY_STARS_ANIMATION;
	/// <summary>
	/// Runs once before the class is first used. Each sequence has 18 frames of 0.05 s, so one pass
	/// through the frames lasts 0.9 s.
	/// </summary>
	static StunEffect() {
		GOOD_GROGGY_STARS_ANIMATION = new FSpriteAnimation();
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_0", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_2", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_4", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_6", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_8", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_10", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_12", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_14", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_16", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_18", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_20", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_22", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_24", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_26", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_28", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_30", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_32", 0.05f);
		GOOD_GROGGY_STARS_ANIMATION.AddFrame("good_groggy_stars_34", 0.05f);
		
		// Uses the same frame numbering as the good sequence, without the "good_" prefix.
		EVIL_GROGGY_STARS_ANIMATION = new FSpriteAnimation();
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_0", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_2", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_4", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_6", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_8", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_10", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_12", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_14", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_16", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_18", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_20", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_22", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_24", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_26", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_28", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_30", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_32", 0.05f);
		EVIL_GROGGY_STARS_ANIMATION.AddFrame("groggy_stars_34", 0.05f);
	}
	
	/// <summary>
	/// Playback position is per instance, so each stun owns its animator and sprite while sharing
	/// the frame sequence.
	/// </summary>
	protected FSpriteAnimator _groggyStarsAnimator;
	protected FSprite _groggyStarsSprite;
	protected FContainer _overlayContainer;
	
	public StunEffect(Unit target) : base(target) {
		
		_id = UnitEffects.STUN;
		
		if (target.side == UnitAllegiance.GOOD) {
			_groggyStarsAnimator = new FSpriteAnimator(GOOD_GROGGY_STARS_ANIMATION);
		} else {
			_groggyStarsAnimator = new FSpriteAnimator(EVIL_GROGGY_STARS_ANIMATION);
		}
		// The sprite starts on the animator's current frame. The animator is then aimed at it, so
		// later frame changes reach this sprite.
		_groggyStarsSprite = UIConstants.BattlefieldSprite(_groggyStarsAnimator.GetCurrentFrame());
		// Lifts the stars 32 units on y within the overlay container.
		_groggyStarsSprite.y = 32;
		_groggyStarsAnimator.target = _groggyStarsSprite;
		
		_overlayContainer = new FContainer();
		_overlayContainer.AddChild(_groggyStarsSprite);
	}
	
	public override void Update(float seconds) {
		// Aging runs first, so the fade below uses the updated age.
		base.Update(seconds);
		
		// The animator runs on raw seconds, so the stars keep animating while the unit's scaled
		// time is stopped.
		_groggyStarsAnimator.Update(seconds);
		
		// Fades apply only to limited stuns; an unlimited one leaves alpha untouched.
		if (maxAge != MAX_AGE_UNLIMITED) {
			// Alpha ramps up over the first 0.25 s, so age 0.1 gives 0.4. It ramps down over the
			// last 0.25 s.
			if (age < 0.25f) {
				_groggyStarsSprite.alpha = age * 4f;
			} else if (maxAge - age < 0.25f) {
				_groggyStarsSprite.alpha = (maxAge - age) * 4f;
			} else {
				_groggyStarsSprite.alpha = 1f;
			}
		}
	}
	
	/// <summary>
	/// With maxAge 1, age 0.9 and a 0.3 s step, 0.2 s of normal time is passed on. Before that the
	/// result is 0.
	/// </summary>
	public override float GetAdjustedUpdateTime(float seconds) {
		float timeLeft = maxAge - age;
		if (seconds > timeLeft) {
			return seconds - timeLeft;
		} else {
			return 0;
		}
	}
	
	public override FContainer GetOverlayContainer() {
		return _overlayContainer;
	}
	
	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_stun_icon";
		} else {
			return "evil_unit_effect_stun_icon";
		}
	}
}
