using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each wave is of a type picked at random among the allowed ones whose threshold the difficulty
/// has reached (a type allowed twice is picked twice as often). A wave of difficulty d holds
/// 2 + d / (2 * (rank + 1)) units of rank d / 10, at most Unit.MAX_RANK, but the first three waves
/// hold at most _rampUp1, _rampUp2 and _rampUp3 units. Difficulty grows by the increment after
/// every wave.
/// </summary>
public class DefaultCreepWaveSequence : CreepWaveSequence {

	protected Battlefield _battlefield;
	protected int _difficulty;
	protected int _difficultyIncrement;
	protected int _waveCount = 0;
	protected List<int> _waveTypeList = new List<int>();
	protected List<float> _waveThresholdList = new List<float>();

	protected int _rampUp1 = 2;
	protected int _rampUp2 = 3;
	protected int _rampUp3 = 4;

	public DefaultCreepWaveSequence(Battlefield battlefield, int initialDifficulty) : this(battlefield, initialDifficulty, 1) {
	}

	public DefaultCreepWaveSequence(Battlefield battlefield, int initialDifficulty, int difficultyIncrement) {
		_battlefield = battlefield;
		_difficulty = initialDifficulty;
		_difficultyIncrement = difficultyIncrement;
	}

	public void AllowWave(int waveType) {
		AllowWave(waveType, 0);
	}

	/// <summary>
	/// The wave type can be picked once the difficulty has reached the threshold.
	/// </summary>
	public void AllowWave(int waveType, float threshold) {
		_waveTypeList.Add(waveType);
		_waveThresholdList.Add(threshold);
	}

	public override CreepWave CreateNextWave() {
		List<int> waveTypeList = new List<int>();
		for (int i = 0; i < _waveTypeList.Count; i++) {
			if (_waveThresholdList[i] <= _difficulty) {
				waveTypeList.Add(_waveTypeList[i]);
			}
		}
		_waveCount++;
		CreepWave creepWave = new CreepWave();
		switch (waveTypeList[Random.Range(0, waveTypeList.Count)]) {
			case 0: CreateZombieWave(creepWave, _difficulty); break;
			case 1: CreateZombieAndSkeletonArcherWave(creepWave, _difficulty); break;
			case 2: CreateRagingZombieWave(creepWave, _difficulty); break;
			case 3: CreateSkeletonWave(creepWave, _difficulty); break;
			case 4: CreateSkeletonAndSkeletonArcherWave(creepWave, _difficulty); break;
			case 5: CreateSkeletonSwordsmanAndSkeletonArcherWave(creepWave, _difficulty); break;
			case 6: CreateBeserkerSkeletonAndSkeletonArcherWave(creepWave, _difficulty); break;
			case 7: CreatePirateGhostWave(creepWave, _difficulty); break;
			case 8: CreateFloatingSkullWave(creepWave, _difficulty); break;
			case 9: CreateCorruptedZombieWave(creepWave, _difficulty); break;
			case 10: CreateSkeletonAssassinWave(creepWave, _difficulty); break;
			case 11: CreatePhantomWave(creepWave, _difficulty); break;
			case 12: CreateMummyWave(creepWave, _difficulty); break;
			case 13: CreateDarkDwarfWave(creepWave, _difficulty); break;
		}
		_difficulty += _difficultyIncrement;
		return creepWave;
	}

	/// <summary>
	/// Fills the wave with units of the given types taken in turn, e.g. zombie, archer, zombie...
	/// </summary>
	protected void AddUnits(CreepWave creepWave, int difficulty, params int[] unitTypes) {
		int rank = Mathf.Min(difficulty / 10, Unit.MAX_RANK);
		int count = 2 + difficulty / (2 * (rank + 1));
		int[] rampUps = {_rampUp1, _rampUp2, _rampUp3};
		if (_waveCount <= rampUps.Length) {
			count = Mathf.Min(count, rampUps[_waveCount - 1]);
		}
		for (int i = 0; i < count; i++) {
			Unit unit = Units.CreateUnit(unitTypes[i % unitTypes.Length], _battlefield);
			// Rank 0 keeps the stats the unit's Init gave it.
			if (rank > 0) {
				unit.Promote(rank);
			}
			creepWave.unitList.Add(unit);
		}
	}

	protected virtual void CreateZombieWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.ZOMBIE);
	}

	protected virtual void CreateZombieAndSkeletonArcherWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.ZOMBIE, Units.SKELETON_ARCHER);
	}

	protected virtual void CreateRagingZombieWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.RAGING_ZOMBIE);
	}

	protected virtual void CreateSkeletonWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.SKELETON);
	}

	protected virtual void CreateSkeletonAndSkeletonArcherWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.SKELETON, Units.SKELETON_ARCHER);
	}

	protected virtual void CreateSkeletonSwordsmanAndSkeletonArcherWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.SKELETON_SWORDSMAN, Units.SKELETON_ARCHER);
	}

	protected virtual void CreateBeserkerSkeletonAndSkeletonArcherWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.BERSERKER_SKELETON, Units.SKELETON_ARCHER);
	}

	protected virtual void CreatePirateGhostWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.PIRATE_GHOST);
	}

	protected virtual void CreateFloatingSkullWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.FLOATING_SKULL);
	}

	protected virtual void CreateCorruptedZombieWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.CORRUPTED_ZOMBIE);
	}

	protected virtual void CreateSkeletonAssassinWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.SKELETON_ASSASSIN);
	}

	protected virtual void CreatePhantomWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.PHANTOM);
	}

	protected virtual void CreateMummyWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.MUMMY);
	}

	protected virtual void CreateDarkDwarfWave(CreepWave creepWave, int difficulty) {
		AddUnits(creepWave, difficulty, Units.DARK_DWARF);
	}

}
