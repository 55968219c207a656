/*
 * Runs battles in the booted game. StartBattle boots the player loop on a new temporary
 * PlayerPrefs file, puts a level and a Warlord save on the behaviour's INSTANCE and shows the
 * battle screen. The tests then move time on with `wait` commands and touch the screen with `tap`
 * commands, and check units, effects and counts on the level's battlefield. Command output goes to
 * TextWriter.Null, so only game state is checked. The game keeps its state in statics, so every
 * test calls StartBattle before it touches INSTANCE.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Battles on the battle screen of a booted game, run frame by frame by the player loop.
/// </summary>
public class BattleTests {
	/// <summary>
	/// Boots the game with a new Warlord save, then builds the level and shows its battle.
	/// </summary>
	private static Level StartBattle(Func<Level> createLevel) {
		// A new empty file for each boot means no earlier save carries in. It must be set before
		// Boot, which reads PlayerPrefs again from this path.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		PlayerLoop.Boot();
		Level level = createLevel();
		UndeadInvasionBehaviour.INSTANCE.saveGame = Preferences.GetSaveGame(0);
		UndeadInvasionBehaviour.INSTANCE.saveGame.Init(SaveGame.HERO_WARLORD);
		UndeadInvasionBehaviour.INSTANCE.currentLevel = level;
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.BATTLE);
		return level;
	}

	private static void Run(string command) {
		PlayerLoop.Execute(command, TextWriter.Null);
	}

	private static void Wait(float seconds) {
		Run("wait " + seconds.ToString(CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// `is` also matches subclasses of Zombie and Skeleton, but the hero and other units are not
	/// counted.
	/// </summary>
	private static int CountCreeps(Level level) {
		return level.battlefield.unitList.FindAll(unit => unit is Zombie || unit is Skeleton).Count;
	}

	[Fact]
	public void StoryLevelWavesReleaseTheirUnitsOntoTheBattlefieldOverTime() {
		Level level = StartBattle(() => new MountainVillageLevel());
		// This stops half a second before the first wave is due. The next 0.6 s goes 0.1 s past
		// it, so one creep comes out, and each RELEASE_INTERVAL after that adds one more.
		Wait(CreepWaveSequenceTracker.WAVE_INTERVAL - 0.5f);
		Assert.Equal(0, CountCreeps(level));

		Wait(0.6f);
		Assert.Equal(1, CountCreeps(level));
		Wait(CreepWave.RELEASE_INTERVAL);
		Assert.Equal(2, CountCreeps(level));
	}

	[Fact]
	public void HaltedHeroAdvancesAgainFromItsOwnButton() {
		Level level = StartBattle(() => {
			Level charge = new MountainVillageLevel();
			charge.actionBar = new List<int> { ActionButtons.CHARGE };
			charge.actionBarLevels = new List<int> { 0 };
			return charge;
		});
		// This is the button's origin in stage coordinates. It is formatted with the invariant
		// culture so the `tap` command reads a decimal point in any locale.
		Vector2 p = level.battlefield.actionButtonBar.actionButtonList[0].button.LocalToGlobal(Vector2.zero);
		string tap = string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", p.x, p.y);
		Unit hero = level.battlefield.heroUnit;

		Run(tap);
		Assert.Equal(UnitState.MOVING, hero.state);
		Run(tap);
		Assert.Equal(UnitState.STANDING, hero.state);
		Run(tap);
		Assert.Equal(UnitState.MOVING, hero.state);
	}

	[Fact]
	public void BerserkUnitDealsTheBonusDamage() {
		Level level = StartBattle(() => new MountainVillageLevel());
		Unit swordsman = new Swordsman(level.battlefield);
		swordsman.SetInitialPositionInMetres(5);
		swordsman.Halt();
		Unit berserker = new BerserkerSkeleton(level.battlefield);
		berserker.SetInitialPositionInMetres(5.3f);
		level.battlefield.AddUnit(swordsman);
		level.battlefield.AddUnit(berserker);

		// The loop stops at the first frame in which the swordsman loses health, so only one blow
		// is measured. The 300-frame cap ends the loop if no hit lands, and the assertion then
		// fails with a difference of 0.
		for (int i = 0; i < 300 && swordsman.health == swordsman.maxHealth; i++) {
			Wait(PlayerLoop.FRAME_SECONDS);
		}
		// A skeleton's 5 damage, raised by half and truncated.
		Assert.Equal(7, swordsman.maxHealth - swordsman.health);
	}

	[Fact]
	public void BerserkOnTheColdAuraVillainAddsItsOwnEffect() {
		Level level = StartBattle(() => new MountainVillageLevel());
		Unit villain = new DarkDwarfVillain(level.battlefield);
		level.battlefield.AddUnit(villain);

		EffectsManager.ApplyBerserkEffect(villain, 1f);
		Assert.IsType<BerserkEffect>(villain.GetUnitEffect(UnitEffects.BERSERK));
	}

	[Fact]
	public void WaveTypeWaitsUntilTheDifficultyReachesItsThreshold() {
		Level level = StartBattle(() => new WaystationLevel());
		DefaultCreepWaveSequence sequence = new DefaultCreepWaveSequence(level.battlefield, 5);
		sequence.AllowWave(6, 5);
		sequence.AllowWave(4, 15);
		// The counter only sets the count of ten waves. Each wave's first unit must be a
		// BerserkerSkeleton, because the second wave type is allowed only from 15.
		for (int difficulty = 5; difficulty < 15; difficulty++) {
			Assert.IsType<BerserkerSkeleton>(sequence.CreateNextWave().unitList[0]);
		}
	}

	[Fact]
	public void DawnBurnsTheVampireVillainInAwaitingDawn() {
		Level level = StartBattle(() => new AwaitingDawnLevel());
		Unit villain = level.battlefield.villainUnit;
		int health = villain.health;
		// The battle clock skips to a second before dawn; the hero alone would not last that long.
		Wait(1);
		UndeadInvasionBehaviour.INSTANCE.gameTime = AwaitingDawnLevel.DAWN_TIME - 1;
		// After this wait the clock is 0.5 s before dawn, so there is no effect yet. The later 1.6
		// s wait goes 1.1 s past dawn, and the villain has then lost 10 health.
		Wait(0.5f);
		Assert.Null(villain.GetUnitEffect(UnitEffects.VAMPIRE_SUNLIGHT_EFFECT));
		Assert.Equal(health, villain.health);

		Wait(1.6f);
		Assert.NotNull(villain.GetUnitEffect(UnitEffects.VAMPIRE_SUNLIGHT_EFFECT));
		Assert.Equal(health - 10, villain.health);
	}

	[Fact]
	public void CorruptedZombieHealsItselfOverTime() {
		Level level = StartBattle(() => new MountainVillageLevel());
		Unit zombie = new CorruptedZombie(level.battlefield);
		zombie.SetInitialPositionInMetres(20);
		level.battlefield.AddUnit(zombie);
		zombie.health = zombie.maxHealth - 10;

		Wait(1);
		Assert.Equal(zombie.maxHealth, zombie.health);
	}

	[Fact]
	public void WeightlessEscapeLeavesTheEvilUnitCountInTheRout() {
		Level level = StartBattle(() => new RoutLevel());
		// The first wave's first creep comes out at once, the next a second later.
		Wait(0.1f);
		Unit zombie = new Zombie(level.battlefield);
		zombie.SetInitialPositionInMetres(-0.9f);
		zombie.weight = 0;
		level.battlefield.AddUnit(zombie);
		// The count is read after the weightless zombie is added. The assertion therefore checks
		// that the zombie's leaving does not change evilUnitCount.
		int count = level.battlefield.evilUnitCount;

		Wait(0.5f);
		Assert.DoesNotContain(zombie, level.battlefield.unitList);
		Assert.Equal(count, level.battlefield.evilUnitCount);
	}

	[Fact]
	public void PoisonBasketPoisonsOnlyTheEvilUnitsInHeartOfDarkness() {
		Level level = StartBattle(() => new HeartOfDarknessLevel());
		Unit zombie = new Zombie(level.battlefield);
		zombie.SetInitialPositionInMetres(12);
		level.battlefield.AddUnit(zombie);
		// The basket stands at 5.1, 2.3 metres, 64 pixels a metre.
		Vector2 p = level.battlefield.LocalToGlobal(new Vector2(5.1f*64, (2.5f-2.3f)*64));
		Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", p.x, p.y));

		Wait(1);
		Assert.NotNull(zombie.GetUnitEffect(UnitEffects.POISON));
		Assert.Null(level.battlefield.heroUnit.GetUnitEffect(UnitEffects.POISON));
	}
}
