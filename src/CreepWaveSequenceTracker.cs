using System.Collections.Generic;

/// <summary>
/// Starts a wave from its sequence every WAVE_INTERVAL seconds and releases the units of every
/// started wave until each has let all of them go.
/// </summary>
public class CreepWaveSequenceTracker {

	public const float WAVE_INTERVAL = 20f;

	protected CreepWaveSequence _parent;
	protected List<CreepWave> _activeCreepWaveList = new List<CreepWave>();
	protected float _nextWaveCountdown = WAVE_INTERVAL;

	public CreepWaveSequenceTracker(CreepWaveSequence parent) {
		_parent = parent;
	}

	/// <summary>
	/// Adds the units released this frame to releaseUnitList; the caller puts them on the
	/// battlefield.
	/// </summary>
	public virtual void Update(float seconds, List<Unit> releaseUnitList) {
		_nextWaveCountdown -= seconds;
		if (_nextWaveCountdown <= 0) {
			SendNextWaveEarly();
		}
		for (int i = _activeCreepWaveList.Count - 1; i >= 0; i--) {
			Unit releaseUnit = _activeCreepWaveList[i].Update(seconds);
			if (releaseUnit != null) {
				releaseUnitList.Add(releaseUnit);
			}
			if (_activeCreepWaveList[i].IsFinished()) {
				_activeCreepWaveList.RemoveAt(i);
			}
		}
	}

	public int GetActiveCreepWaveCount() {
		return _activeCreepWaveList.Count;
	}

	/// <summary>
	/// Starts the next wave now; the countdown to the one after it starts afresh.
	/// </summary>
	public void SendNextWaveEarly() {
		_activeCreepWaveList.Add(_parent.CreateNextWave());
		_nextWaveCountdown = WAVE_INTERVAL;
	}

}
