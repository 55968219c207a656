/*
 * Advances every active creep wave by the frame time and collects the units those waves release
 * into the caller's list. Finished waves are removed from the active list in the same pass.
 * Nothing in this class adds waves to that list.
 */
using System.Collections.Generic;

public class OneWaveAtATimeCreepWaveSequenceTracker : CreepWaveSequenceTracker {

	public OneWaveAtATimeCreepWaveSequenceTracker(CreepWaveSequence parent) : base(parent) {
	}

	public override void Update(float seconds, List<Unit> releaseUnitList) {
		for (int i = 0; i < _activeCreepWaveList.Count; i++) {
			CreepWave activeCreepWave = _activeCreepWaveList[i];
			// A wave can release at most one unit per call, so the caller's list grows by at most
			// the number of active waves.
			Unit releaseUnit = activeCreepWave.Update(seconds);
			if (releaseUnit != null) {
				releaseUnitList.Add(releaseUnit);
			}
			if (activeCreepWave.IsFinished()) {
				_activeCreepWaveList.RemoveAt(i);
				// After a removal the next wave shifts into slot i, so stepping i back keeps that
				// wave from being skipped.
				i--;
			}
		}
	}

}
