/*
 * Builds a generic Level from the random-level settings in a save game. It picks the difficulty
 * id, the battlefield, the villain, the wave list with its starting difficulty, and the reputation
 * reward. GetLevel calls the helpers in a set order, because the later helpers read values that
 * the earlier ones store on the level.
 */
using UnityEngine;

public class RandomLevelFactory {

	public const string ID_NORMAL = "Random_Normal";
	public const string ID_HARD = "Random_Hard";
	public const string ID_INSANE = "Random_Insane";

	public RandomLevelFactory() {
	}

	public static Level GetLevel(SaveGame saveGame) {
		Level level = new Level();
		// Insane is checked first, then Hard. Any other difficulty value gets the normal id.
		if (saveGame.randomLevelDifficulty == SaveGame.LEVEL_DIFFICULTY_INSANE) {
			level.id = ID_INSANE;
		}
		else if (saveGame.randomLevelDifficulty == SaveGame.LEVEL_DIFFICULTY_HARD) {
			level.id = ID_HARD;
		}
		else {
			level.id = ID_NORMAL;
		}
		level.name = "Random";
		// The battlefield must be set before GetCreepWaveSequence and GetReputationValue run,
		// because both cast level.battlefield to RandomBattlefield.
		RandomBattlefield battlefield = RandomLevelFactory.GetBattlefield(saveGame);
		level.battlefield = battlefield;
		level.startingGold = 10;
		// The villain is assigned before the wave sequence is built, because GetCreepWaveSequence
		// changes the difficulty based on level.villain.
		level.villain = RandomLevelFactory.GetVillain(saveGame);
		level.creepWaveSequence = RandomLevelFactory.GetCreepWaveSequence(level, saveGame);
		level.reputationValue = RandomLevelFactory.GetReputationValue(level, saveGame);
		level.creepWaveSequenceTracker = new CreepWaveSequenceTracker(level.creepWaveSequence);
		return level;
	}

	protected static RandomBattlefield GetBattlefield(SaveGame saveGame) {
		RandomBattlefield battlefield = null;
		int environment = 0;
		// The environment is read from the global behaviour's save game, not from the saveGame
		// parameter.
		if (UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelEnvironment != SaveGame.LEVEL_ENVIRONMENT_RANDOM) {
			environment = UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelEnvironment;
		}
		else {
			// Unity's integer Random.Range excludes its upper bound, so this picks from 1 to
			// Length - 1 and never picks index 0.
			environment = Random.Range(
				1, 
				SaveGame.LEVEL_ENVIRONMENT_NAMES.Length
			);
		}
        
		if (environment == SaveGame.LEVEL_ENVIRONMENT_WOODS) {
			battlefield = new RandomWoodsBattlefield();
		}
		else if (environment == SaveGame.LEVEL_ENVIRONMENT_DESERT) {
			battlefield = new RandomDesertBattlefield();
		}
		else {
			battlefield = new RandomWoodsBattlefield();
		}

		return battlefield;
	}

	protected static int GetVillain(SaveGame saveGame) {
		int villain = Units.VILLAIN_BLACK_KNIGHT;
		// Only the RANDOM setting draws a villain. Any other setting returns the Black Knight.
		if (UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelVillain == SaveGame.LEVEL_VILLAIN_RANDOM) {
			// The integer range 0 to 7 excludes 7, so each of the seven branches below has an
			// equal chance.
			int villainIndex = Random.Range(0, 7);
			if (villainIndex == 0) {
				villain = Units.VILLAIN_BLACK_KNIGHT;
			}
			else if (villainIndex == 1) {
				villain = Units.VILLAIN_BLACK_MAGE;
			}
			else if (villainIndex == 2) {
				villain = Units.VILLAIN_SKELETON;
			}
			else if (villainIndex == 3) {
				villain = Units.VILLAIN_SKELETON_ARCHER;
			}
			else if (villainIndex == 4) {
				villain = Units.VILLAIN_PIRATE_CAPTAIN_GHOST;
			}
			else if (villainIndex == 5) {
				villain = Units.VILLAIN_NECROMANCER;
			}
			else if (villainIndex == 6) {
				villain = Units.VILLAIN_VAMPIRE;
			}
		}
		return villain;
	}

	protected static CreepWaveSequence GetCreepWaveSequence(Level level, SaveGame saveGame) {
		RandomBattlefield randomBattlefieldDefinition = (RandomBattlefield)level.battlefield;
			
		int intialDifficulty = 0;
		int difficultyIncrement = 0;
		if (saveGame.randomLevelDifficulty == SaveGame.LEVEL_DIFFICULTY_INSANE) {
			intialDifficulty = 66;
			difficultyIncrement = 2;
		}
		else if (saveGame.randomLevelDifficulty == SaveGame.LEVEL_DIFFICULTY_HARD) {
			intialDifficulty = 54;
			difficultyIncrement = 1;
		}
		else {
			intialDifficulty = 42;
			difficultyIncrement = 1;
		}

		// Regardless of difficulty, adjust difficulty a bit based on the number of Tower Guard slots
		intialDifficulty += randomBattlefieldDefinition.towerGuardSlotCount * 2;

		if (randomBattlefieldDefinition.isInspiringShrinePresent) {
			intialDifficulty += 4;
		}
		if (randomBattlefieldDefinition.isBerserkShrinePresent) {
			intialDifficulty += 4;
		}

		// Regardless of difficulty, adjust based on the villain
		if (level.villain == Units.VILLAIN_VAMPIRE) {
			intialDifficulty -= 2;
		}
		else if (level.villain == Units.VILLAIN_SKELETON_ARCHER) {
			intialDifficulty += 2;
		}

		// Generate a random set of waves
		int waveCount = 5 + Random.Range(-1, 2);
		int[] waveIds = new int[waveCount];
		for (int i = 0; i < waveCount; i++) {
			// Each wave id covers a band of width 0.1. Id 8 is never chosen, and a draw of exactly
			// 1.0 falls through to id 10. Picking id 0 or 3 raises the starting difficulty, and
			// picking id 6 or 7 lowers it. Ids can repeat.
			float rand = Random.Range(0f, 1f);
			if (rand < 0.1f) {
				waveIds[i] = 0;
				intialDifficulty += 3;
			}
			else if (rand < 0.2f) {
				waveIds[i] = 1;
			}
			else if (rand < 0.3f) {
				waveIds[i] = 2;
			}
			else if (rand < 0.4f) {
				waveIds[i] = 3;
				intialDifficulty += 2;
			}
			else if (rand < 0.5f) {
				waveIds[i] = 4;
			}
			else if (rand < 0.6f) {
				waveIds[i] = 5;
			}
			else if (rand < 0.7f) {
				waveIds[i] = 6;
				intialDifficulty -= 2;
			}
			else if (rand < 0.8f) {
				waveIds[i] = 7;
				intialDifficulty -= 3;
			}
			else if (rand < 0.9f) {
				waveIds[i] = 9;
			}
			else {
				waveIds[i] = 10;
			}
		}

		// The difficulty changes from the picked waves are already added in when the sequence is
		// built. Each picked id, repeats included, is passed to AllowWave.
		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(randomBattlefieldDefinition, intialDifficulty, difficultyIncrement);
		for (int i = 0; i < waveCount; i++) {
			cws.AllowWave(waveIds[i]);
		}
		return cws;
	}

	protected static int GetReputationValue(Level level, SaveGame saveGame) {
		RandomBattlefield randomBattlefieldDefinition = (RandomBattlefield)level.battlefield;

		// Normal gives 500, Hard gives 750 and Insane gives 1000. Any unrecognised difficulty
		// keeps 500.
		int reputationValue = 500;
		if (saveGame.randomLevelDifficulty == SaveGame.LEVEL_DIFFICULTY_HARD) {
			reputationValue += 250;
		}
		else if (saveGame.randomLevelDifficulty == SaveGame.LEVEL_DIFFICULTY_INSANE) {
			reputationValue += 500;
		}

		return reputationValue;
	}

}
