/*
 * Boots the game on an empty preferences file with slot 0 holding a new warlord, then checks that
 * a dialog's close button removes the dialog.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Dialogs and alerts in the booted game, touched through the player loop.
/// </summary>
public class DialogTests {
	/// <summary>
	/// Exposes the base's _closeButton so the test can tap it.
	/// </summary>
	class ExposedDialog : UndeadInvasionDialog {
		public Button closeButton { get { return _closeButton; } }
	}

	static void BootWithSaveGame() {
		// Path.GetTempFileName creates an empty file, so the boot reads no saved preferences.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		PlayerLoop.Boot();
		UndeadInvasionBehaviour.INSTANCE.saveGameIndex = 0;
		UndeadInvasionBehaviour.INSTANCE.saveGame = Preferences.GetSaveGame(0);
		UndeadInvasionBehaviour.INSTANCE.saveGame.Init(SaveGame.HERO_WARLORD);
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
}
