/// <summary>
/// Reports a level complete exactly when its battlefield's villain unit is dead.
/// </summary>
public class VillainDeadLevelCompleteCondition : LevelCompleteCondition {

	public VillainDeadLevelCompleteCondition() {
	}

	public bool isLevelComplete(Level level) {
		return level.battlefield.villainUnit.isDead;
	}

}
