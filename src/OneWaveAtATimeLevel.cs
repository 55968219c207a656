/// <summary>
/// Runs a level one wave at a time. While any wave is active, the level moves its released units
/// onto the battlefield. Once no wave is active and no evil units remain, it asks the tracker to
/// send the next wave early. The battlefield itself updates on every call.
/// </summary>
public class OneWaveAtATimeLevel : Level {

	public OneWaveAtATimeLevel() {
	}

	public override void Update(float seconds) {
		if (_creepWaveSequenceTracker.GetActiveCreepWaveCount() > 0) {
			_creepWaveSequenceTracker.Update(seconds, _creepReleaseList);
			for (int i = 0; i < _creepReleaseList.Count; i++) {
				_battlefield.AddUnit(_creepReleaseList[i]);
			}
			// The release list is shared between frames, so clearing it stops the same units from
			// being added again on the next update.
			_creepReleaseList.Clear();
		}
		else if (_battlefield.evilUnitCount == 0) {
			// No evil units...send the next wave early
			_creepWaveSequenceTracker.SendNextWaveEarly();
		}
		_battlefield.Update(seconds);
	}

}
