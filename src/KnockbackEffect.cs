/*
 * Pushes the target along x at knockbackSpeed while the effect lasts. Meanwhile it holds back the
 * unit's normal scaled time, passing on only the part of a step past the end.
 */
using UnityEngine;

public class KnockbackEffect : UnitEffect {

	protected float _knockbackSpeed;
	
	public KnockbackEffect(Unit target, float knockbackSpeed = 5f)
		: base(target) {
		
		_id = UnitEffects.KNOCKBACK;
		_knockbackSpeed = knockbackSpeed;
	}
	
	public float knockbackSpeed {
		get { return _knockbackSpeed; }
		set { _knockbackSpeed = value; }
	}
	
	/// <summary>
	/// With maxAge 0.5, age 0.4 and a 0.3 s step, timeLeft is 0.1, so 0.2 s is passed on. Inside
	/// the window the result is 0.
	/// </summary>
	public override float GetAdjustedUpdateTime(float seconds) {
		float timeLeft = maxAge - age;
		if (seconds > timeLeft) {
			return seconds - timeLeft;
		} else {
			return 0;
		}
	}
	
	public override void Update(float seconds) {
		base.Update(seconds);
		
		if (age <= maxAge) {
			float timeLeft = maxAge - age;
			float time = seconds;
			if (seconds > timeLeft) {
				time = seconds - timeLeft;
			}
			// The sign of knockbackSpeed sets the direction, since it is added to x directly.
			target.SetPositionInMetres(target.positionInMetres.x + (knockbackSpeed * time));
		}
	}
}
