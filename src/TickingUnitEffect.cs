/*
 * Runs Tick a set number of times at a fixed interval, and the effect dies when the count reaches
 * zero. Subclasses supply only Tick.
 */
using UnityEngine;

public abstract class TickingUnitEffect : UnitEffect {
	
	protected int _numberOfTicks;
	protected float _tickInterval;
	
	protected float _tickCountdown;
	
	public TickingUnitEffect(Unit target) : base(target) {
	}
	
	public int numberOfTicks {
		get { return _numberOfTicks; }
		// Reaching zero or below marks the effect dead, whether through the setter or the
		// decrement in Update.
		set { _numberOfTicks = value; if (_numberOfTicks <= 0) { _isAlive = false; } }
	}
	
	public float tickInterval {
		get { return _tickInterval; }
		// Resetting the countdown puts the first tick one full interval after this assignment.
		set { _tickInterval = value; _tickCountdown = _tickInterval; }
	}
	
	public override void Update(float seconds) {
		
		base.Update(seconds);
		
		_tickCountdown -= seconds;
		// Catches up on long steps: with interval 0.2, a 0.5 s step runs two ticks and leaves 0.1
		// on the countdown.
		while (_tickCountdown <= 0 && numberOfTicks > 0) {
			Tick();
			numberOfTicks--;
			_tickCountdown += _tickInterval;
		}
	}
	
	protected abstract void Tick();
}
