/*
 * Builds the level picker from the page number in the loaded save: a row of grass tiles, a title
 * and a page label, one button for each non-null slot of that page, then the random battle, page
 * arrow and back buttons. Each level button is mapped to its level id so one release handler can
 * serve them all. Turning a page saves the new page and rebuilds every child from scratch.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Level picker: one page of LevelFactory.LEVEL_IDS at a time, the page kept in the save. Locked
/// levels show a lock and start nothing; won ones show their best time.
/// </summary>
public class SelectLevelScreen : BaseScreen {

	/// <summary>
	/// Replaced on each build. Locked levels are entered too, though their buttons are disabled.
	/// </summary>
	protected Dictionary<Button, string> _levelIdByButton;

	public SelectLevelScreen() {
	}

	public override void Init() {
	}

	public override void CreateAndAddChildren() {
		SaveGame saveGame = UndeadInvasionBehaviour.INSTANCE.saveGame;
		int page = saveGame.currentLevelPage;

		// Eight tiles with centres 64 apart, from x -224 to 224.
		for (int i=0; i<8; i++) {
			FSprite bg = new FSprite("bg_dirty_grass");
			bg.x = -256 + i * 64 + 32;
			AddChild(bg);
		}

		FLabel title = UIConstants.LargeLabel("Select Battle");
		title.y = 144;
		AddChild(title);

		// The saved page is zero-based and shown one-based: page 0 of 3 reads "1 / 3".
		FLabel pageNumberingLabel = UIConstants.MediumLabel((page + 1) + " / " + LevelFactory.LEVEL_PAGE_COUNT);
		pageNumberingLabel.y = title.y - 20;
		AddChild(pageNumberingLabel);

		// Columns at -160, 0 and 160; rows step down 30 from y 96.
		_levelIdByButton = new Dictionary<Button, string>();
		// LEVEL_IDS is indexed [page, row, column]; dimensions 1 and 2 give the rows and columns
		// of one page.
		for (int row=0; row<LevelFactory.LEVEL_IDS.GetLength(1); row++) {
			for (int column=0; column<LevelFactory.LEVEL_IDS.GetLength(2); column++) {
				string levelId = LevelFactory.LEVEL_IDS[page, row, column];
				// An empty slot leaves a gap in the grid, with no button or label there.
				if (levelId == null) {
					continue;
				}

				Button levelButton = new ChangeElementButton("button_square_3_small", "button_square_3_small_pressed");
				levelButton.x = -160 + column * 160;
				levelButton.y = 96 - row * 30;
				levelButton.SignalRelease += HandleLevelButtonSignalRelease;
				AddChild(levelButton);
				_levelIdByButton[levelButton] = levelId;

				FLabel nameLabel = UIConstants.MediumLabel(LevelFactory.GetLevel(levelId).name);
				nameLabel.x = levelButton.x;
				nameLabel.y = levelButton.y + 4;
				AddChild(nameLabel);

				// The lock icon sits 60 to the left of the button's centre.
				if (!saveGame.IsLevelUnlocked(levelId)) {
					levelButton.isEnabled = false;
					FSprite lockIcon = new FSprite("lock");
					lockIcon.x = levelButton.x - 60;
					lockIcon.y = levelButton.y;
					lockIcon.color = Color.red;
					lockIcon.scale = 0.3f;
					AddChild(lockIcon);
				}
				else {
					// -1 means the level has not been won yet.
					float bestTime = saveGame.GetBestTime(levelId);
					if (bestTime != -1) {
						// Integer division gives whole minutes: a best time of 125.3 gives 125 /
						// 60 = 2 minutes and 5.3 seconds, shown as "Best 2:05.3".
						int minutes = Mathf.FloorToInt(bestTime) / 60;
						float seconds = bestTime - (60f * minutes);
						FLabel bestTimeLabel = UIConstants.SmallLabel("Best " + minutes.ToString("#0:") + seconds.ToString("00.0"));
						bestTimeLabel.x = levelButton.x;
						bestTimeLabel.y = levelButton.y - 8;
						AddChild(bestTimeLabel);
					}
				}
			}
		}

		Button randomBattleButton = new ChangeElementButton("button_fancy", "button_fancy_pressed");
		randomBattleButton.y = -128;
		randomBattleButton.SignalRelease += HandleRandomBattleButtonSignalRelease;
		AddChild(randomBattleButton);

		FLabel randomBattleLabel = UIConstants.MediumLabel("Random Battle");
		randomBattleLabel.y = randomBattleButton.y;
		AddChild(randomBattleLabel);

		// An arrow is added only where a neighbouring page exists, so turning pages keeps the page
		// within 0 to LEVEL_PAGE_COUNT - 1.
		if (page > 0) {
			AddPageButton(-240, "arrow_left", HandleLeftButtonSignalRelease);
		}
		if (page < LevelFactory.LEVEL_PAGE_COUNT - 1) {
			AddPageButton(240, "arrow_right", HandleRightButtonSignalRelease);
		}

		Button backButton = new ChangeElementButton("button_round_small", "button_round_small_pressed");
		backButton.x = -240;
		backButton.y = 144;
		backButton.SignalRelease += HandleBackButtonSignalRelease;
		AddChild(backButton);

		FSprite backIcon = new FSprite("arrow_back");
		backIcon.x = backButton.x;
		backIcon.y = backButton.y;
		backIcon.scale = 0.4f;
		AddChild(backIcon);
	}

	/// <summary>
	/// Shared by both arrows: a round button at y -144 with the given icon drawn on it at 0.4
	/// scale.
	/// </summary>
	protected void AddPageButton(float x, string iconElementName, Action<Button> handler) {
		Button pageButton = new ChangeElementButton("button_round_small", "button_round_small_pressed");
		pageButton.x = x;
		pageButton.y = -144;
		pageButton.SignalRelease += handler;
		AddChild(pageButton);

		FSprite pageIcon = new FSprite(iconElementName);
		pageIcon.x = pageButton.x;
		pageIcon.y = pageButton.y;
		pageIcon.scale = 0.4f;
		AddChild(pageIcon);
	}

	/// <summary>
	/// Rebuilds the screen, showing the page now stored in the save.
	/// </summary>
	public override void Refresh() {
		// Everything is removed first so the old page's buttons and labels do not stay under the
		// new ones.
		RemoveAllChildren();
		CreateAndAddChildren();
	}

	protected void TurnPage(int step) {
		// The save is written before Refresh, which reads currentLevelPage back from the save to
		// pick the page.
		UndeadInvasionBehaviour.INSTANCE.saveGame.currentLevelPage += step;
		Preferences.WriteAndCommitSaveGame(UndeadInvasionBehaviour.INSTANCE.saveGameIndex);
		Refresh();
	}

	protected void HandleLeftButtonSignalRelease(Button button) {
		TurnPage(-1);
	}

	protected void HandleRightButtonSignalRelease(Button button) {
		TurnPage(1);
	}

	protected void HandleLevelButtonSignalRelease(Button button) {
		// The pressed button is looked up in the map built for the page now shown, and a level is
		// made from its id.
		UndeadInvasionBehaviour.INSTANCE.currentLevel = LevelFactory.GetLevel(_levelIdByButton[button]);
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.BATTLE);
	}

	protected void HandleRandomBattleButtonSignalRelease(Button button) {
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.SELECT_RANDOM_LEVEL);
	}

	protected void HandleBackButtonSignalRelease(Button button) {
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
	}

}
