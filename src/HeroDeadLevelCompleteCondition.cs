public class HeroDeadLevelCompleteCondition : LevelCompleteCondition {

	public HeroDeadLevelCompleteCondition() {
	}

	public bool isLevelComplete(Level level) {
		// The level is complete exactly when the battlefield's hero unit is dead.
		return level.battlefield.heroUnit.isDead;
	}

}
