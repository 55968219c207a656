using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Dialogs and alerts in the booted game, touched through the player loop.
/// </summary>
public class DialogTests {
	class ExposedDialog : UndeadInvasionDialog {
		public FContainerBrowser browser { get { return _browser; } }
		public Button closeButton { get { return _closeButton; } }
	}

	class AnsweredDifficultyAlert : RandomLevelDifficultyAlert {
		public Button yesButton { get { return _yesButton; } }
		public Button noButton { get { return _noButton; } }
	}

	static void BootWithSaveGame() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		PlayerLoop.Boot();
		UndeadInvasionBehaviour.INSTANCE.saveGameIndex = 0;
		UndeadInvasionBehaviour.INSTANCE.saveGame = Preferences.GetSaveGame(0);
		UndeadInvasionBehaviour.INSTANCE.saveGame.Init(SaveGame.HERO_WARLORD);
	}

	[Fact]
	public void OptionsFileYieldsItsPagelets() {
		BootWithSaveGame();
		ExposedDialog dialog = new ExposedDialog();
		dialog.LoadContentFromResourcePath("dialogs/options");

		List<string> classNames = new List<string>();
		FContainer page = BrowserTests.ShownPage(dialog.browser);
		for (int i = 0; i < page.GetChildCount(); i++) {
			classNames.Add(page.GetChildAt(i).GetType().Name);
		}
		Assert.Equal(new[] { "HeadingPagelet", "BloodCheckboxPagelet", "CreditsButtonPagelet", "ExitGameButtonPagelet" }, classNames);
	}

	[Fact]
	public void CloseButtonClosesTheDialog() {
		BootWithSaveGame();
		ExposedDialog dialog = new ExposedDialog();
		dialog.LoadContentFromResourcePath("dialogs/credits");
		UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);

		BrowserTests.Tap(dialog.closeButton);

		Assert.False(UndeadInvasionBehaviour.INSTANCE.IsDialogOpen());
		Assert.Null(dialog.container);
	}

	[Fact]
	public void AlertNoButtonKeepsTheSaveAndYesButtonStoresTheChoiceAndBothHideTheAlert() {
		BootWithSaveGame();
		AnsweredDifficultyAlert alert = new AnsweredDifficultyAlert();
		UndeadInvasionBehaviour.INSTANCE.ShowAlert(alert);
		BrowserTests.Tap(alert);
		BrowserTests.Tap(alert.noButton);

		Assert.False(UndeadInvasionBehaviour.INSTANCE.IsAlertOpen());
		Assert.Equal(SaveGame.LEVEL_DIFFICULTY_NORMAL, UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelDifficulty);

		alert = new AnsweredDifficultyAlert();
		UndeadInvasionBehaviour.INSTANCE.ShowAlert(alert);
		BrowserTests.Tap(alert);
		BrowserTests.Tap(alert.yesButton);

		Assert.False(UndeadInvasionBehaviour.INSTANCE.IsAlertOpen());
		Assert.Null(alert.container);
		PlayerPrefs.Reload();
		Preferences.Init();
		Assert.Equal(SaveGame.LEVEL_DIFFICULTY_HARD, Preferences.GetSaveGame(0).randomLevelDifficulty);
	}
}
