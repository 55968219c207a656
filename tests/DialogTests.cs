using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class DialogTests {
	class ClosableDialog : UndeadInvasionDialog {
		public Button closeButton { get { return _closeButton; } }
	}

	class AnsweredDifficultyAlert : RandomLevelDifficultyAlert {
		public Button yesButton { get { return _yesButton; } }
		public Button noButton { get { return _noButton; } }
	}

	/// <summary>
	/// Taps the stage at the node's origin through the engine's player loop.
	/// </summary>
	internal static void Tap(FNode node) {
		Vector2 point = node.LocalToGlobal(new Vector2(0, 0));
		PlayerLoop.Execute(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", point.x, point.y), Console.Out);
	}

	static void BootWithSaveGame() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		PlayerLoop.Boot();
		UndeadInvasionBehaviour.INSTANCE.saveGameIndex = 0;
		UndeadInvasionBehaviour.INSTANCE.saveGame = Preferences.GetSaveGame(0);
		UndeadInvasionBehaviour.INSTANCE.saveGame.Init(SaveGame.HERO_WARLORD);
	}

	[Fact]
	public void CloseButtonClosesTheDialog() {
		BootWithSaveGame();
		ClosableDialog dialog = new ClosableDialog();
		dialog.LoadContentFromResourcePath("dialogs/credits");
		UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);

		Tap(dialog.closeButton);

		Assert.False(UndeadInvasionBehaviour.INSTANCE.IsDialogOpen());
		Assert.Null(dialog.container);
	}

	[Fact]
	public void AlertNoButtonKeepsTheSaveAndYesButtonStoresTheChoiceAndBothHideTheAlert() {
		BootWithSaveGame();
		AnsweredDifficultyAlert alert = new AnsweredDifficultyAlert();
		UndeadInvasionBehaviour.INSTANCE.ShowAlert(alert);
		Tap(alert);
		Tap(alert.noButton);

		Assert.False(UndeadInvasionBehaviour.INSTANCE.IsAlertOpen());
		Assert.Equal(SaveGame.LEVEL_DIFFICULTY_NORMAL, UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelDifficulty);

		alert = new AnsweredDifficultyAlert();
		UndeadInvasionBehaviour.INSTANCE.ShowAlert(alert);
		Tap(alert);
		Tap(alert.yesButton);

		Assert.False(UndeadInvasionBehaviour.INSTANCE.IsAlertOpen());
		Assert.Null(alert.container);
		PlayerPrefs.Reload();
		Preferences.Init();
		Assert.Equal(SaveGame.LEVEL_DIFFICULTY_HARD, Preferences.GetSaveGame(0).randomLevelDifficulty);
	}
}
