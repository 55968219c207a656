/*
 * Points PlayerPrefs at a temp file and writes save slot 2. It then reloads PlayerPrefs and
 * Preferences, as a restart would, and checks that each field reads back and that slot 3 stays
 * empty.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveGameTests {
	[Fact]
	public void SaveGameWrittenToSlotReadsBackAfterRestart() {
		string file = Path.GetTempFileName();
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		PlayerPrefs.Reload();
		Preferences.Init();

		SaveGame saveGame = Preferences.GetSaveGame(2);
		saveGame.Init(SaveGame.HERO_CHAPLAIN);
		// The comma and escaped quotes in the name must survive the write and the read.
		saveGame.heroName = "Brother Crispin, the \"Bold\"";
		saveGame.UnlockLevel("Dark_Castle");
		saveGame.SetBestTime("Dark_Castle", 83.5f);
		saveGame.SetBestTime("Random_Hard", 120.25f);
		saveGame.SetActionLevel(24, 2);
		saveGame.actionPoints = 3;
		Preferences.WriteAndCommitSaveGame(2);

		PlayerPrefs.Reload();
		Preferences.Init();

		SaveGame loaded = Preferences.GetSaveGame(2);
		Assert.Equal(SaveGame.HERO_CHAPLAIN, loaded.hero);
		Assert.Equal("Brother Crispin, the \"Bold\"", loaded.heroName);
		// This test never unlocks or times Graveyard, yet it loads as unlocked with a best time of
		// -1.
		Assert.True(loaded.IsLevelUnlocked("Graveyard"));
		Assert.Equal(-1f, loaded.GetBestTime("Graveyard"));
		Assert.Equal(83.5f, loaded.GetBestTime("Dark_Castle"));
		Assert.Equal(120.25f, loaded.GetBestTime("Random_Hard"));
		Assert.Equal(2, loaded.GetActionLevel(24));
		Assert.Equal(new[] { 0, 24, 4 }, loaded.GetCurrentActionBar());
		Assert.Equal(3, loaded.actionPoints);
		Assert.Equal(saveGame.lastSavedDate, loaded.lastSavedDate);
		Assert.Equal(SaveGame.HERO_NONE, Preferences.GetSaveGame(3).hero);
		File.Delete(file);
	}
}
