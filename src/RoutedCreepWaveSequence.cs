/// <summary>
/// A wave sequence that builds each wave type the same way as its base and then adds a FearEffect
/// to every unit at an even index of that wave. The unit at index 0 always gets one. A 5-unit wave
/// gets fear on units 0, 2 and 4, and a 4-unit wave on units 0 and 2. All twelve wave builders
/// shown follow this pattern. The constructor also replaces the three ramp-up values.
/// </summary>
public class RoutedCreepWaveSequence : DefaultCreepWaveSequence {

	/// <summary>
	/// Without arguments the starting difficulty and the increment are both 1.
	/// </summary>
	public RoutedCreepWaveSequence(Battlefield battlefield) : this(battlefield, 1, 1) {
	}

	public RoutedCreepWaveSequence(Battlefield battlefield, int initialDifficulty) : this(battlefield, initialDifficulty, 1) {
	}

	public RoutedCreepWaveSequence(Battlefield battlefield, int initialDifficulty, int difficultyIncrement) 
			: base(battlefield, initialDifficulty, difficultyIncrement) {
		// These are set after the base constructor runs, so they replace whatever the base
		// assigned.
		_rampUp1 = 2;
		_rampUp2 = 4;
		_rampUp3 = 6;
	}

	override protected void CreateZombieWave(CreepWave creepWave, int difficulty) {
		// The base call must fill unitList before the loop runs. If it adds no units, no effects
		// are added.
		base.CreateZombieWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreateZombieAndSkeletonArcherWave(CreepWave creepWave, int difficulty) {
		// Mixed waves count archers and melee units in one list, so fear goes by position in the
		// list, not by unit type.
		base.CreateZombieAndSkeletonArcherWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreateRagingZombieWave(CreepWave creepWave, int difficulty) {
		base.CreateRagingZombieWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreateSkeletonWave(CreepWave creepWave, int difficulty) {
		// As above, only the even positions get fear. A 1-unit wave still gets one feared unit.
		base.CreateSkeletonWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreateSkeletonAndSkeletonArcherWave(CreepWave creepWave, int difficulty) {
		base.CreateSkeletonAndSkeletonArcherWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreateSkeletonSwordsmanAndSkeletonArcherWave(CreepWave creepWave, int difficulty) {
		base.CreateSkeletonSwordsmanAndSkeletonArcherWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreateBeserkerSkeletonAndSkeletonArcherWave(CreepWave creepWave, int difficulty) {
		base.CreateBeserkerSkeletonAndSkeletonArcherWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreatePirateGhostWave(CreepWave creepWave, int difficulty) {
		// The loop reads the list after the base builder finishes, so the unit order the base
		// chose decides which units get fear.
		base.CreatePirateGhostWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreateFloatingSkullWave(CreepWave creepWave, int difficulty) {
		base.CreateFloatingSkullWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	/// <summary>
	/// This method and the two after it override the base methods, so those waves also get the
	/// fear effect.
	/// </summary>
	override protected void CreateCorruptedZombieWave(CreepWave creepWave, int difficulty) {
		// The base builder runs first here too, then fear goes on indices 0, 2, 4 and so on.
		base.CreateCorruptedZombieWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreateSkeletonAssassinWave(CreepWave creepWave, int difficulty) {
		base.CreateSkeletonAssassinWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

	override protected void CreatePhantomWave(CreepWave creepWave, int difficulty) {
		base.CreatePhantomWave(creepWave, difficulty);
		for (int i = 0; i < creepWave.unitList.Count; i++) {
			if (i % 2 == 0) {
				creepWave.unitList[i].AddUnitEffect(new FearEffect(creepWave.unitList[i]));
			}
		}
	}

}
