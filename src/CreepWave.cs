using System.Collections.Generic;

/// <summary>
/// A group of creeps made all at once and let onto the battlefield one at a time.
/// </summary>
public class CreepWave {

	/// <summary>
	/// Seconds between two releases; the first unit is released on the first update.
	/// </summary>
	public const float RELEASE_INTERVAL = 1f;

	public List<Unit> unitList = new List<Unit>();

	protected float _releaseCountdown = 0;

	public CreepWave() {
	}

	/// <summary>
	/// Returns the next unit once its turn comes, taking it off unitList, and null otherwise.
	/// </summary>
	public Unit Update(float seconds) {
		_releaseCountdown -= seconds;
		if (_releaseCountdown > 0 || IsFinished()) {
			return null;
		}
		_releaseCountdown = RELEASE_INTERVAL;
		Unit unit = unitList[0];
		unitList.RemoveAt(0);
		return unit;
	}

	public bool IsFinished() {
		return unitList.Count == 0;
	}

}
