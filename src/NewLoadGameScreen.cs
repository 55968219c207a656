/*
 * Shows the six save slots over the home-scene backdrop and sends a tap to a new game, a loaded
 * game or a delete confirmation. CreateAndAddChildren builds the whole display tree and puts the
 * slots in one container that holds two pages of three. The arrow handlers slide that container
 * between the pages. The slot and delete handlers find which slot was tapped by searching the
 * button arrays filled during construction. Refresh discards everything and rebuilds it, and
 * HandleUpdate runs the blacksmith animation and chimney smoke only while no dialog is open.
 */
using UnityEngine;
using System;

public class NewLoadGameScreen : BaseScreen {

	/// <summary>
	/// Animated blacksmith, replaced on every rebuild and advanced from HandleUpdate.
	/// </summary>
	protected FSpriteAnimatorDecoration _blacksmithDecoration;
	/// <summary>
	/// Seconds until the next smoke puff; it starts at zero, so the first unpaused frame emits one
	/// at once.
	/// </summary>
	protected float _nextSmokeCountdown;

	/// <summary>
	/// Holds every slot widget; its x is 256 while page one is shown and -256 for page two.
	/// </summary>
	protected FContainer _saveGameSlotContainer;
	/// <summary>
	/// Indexed by slot number; the handlers search it by reference to recover the tapped slot.
	/// </summary>
	protected Button[] _slotButtons;
	/// <summary>
	/// Only occupied slots get a delete button, so entries for empty slots stay null.
	/// </summary>
	protected Button[] _deleteButtons;
	protected FLabel _pageNumberingLabel;
	protected Button _leftButton;
	protected FSprite _leftIcon;
	protected Button _rightButton;
	protected FSprite _rightIcon;

	public NewLoadGameScreen() {
	}

	public override void Init() {
	}

	public override void CreateAndAddChildren() {

		// Eight 64-wide grass tiles are centred from x -224 (i=0) to 224 (i=7), covering -256 to
		// 256.
		for (int i=0; i<8; i++) {
			FSprite bg = new FSprite("bg_dirty_grass");
			bg.x = -256 + i * 64 + 32;
			AddChild(bg);
		}
		FSprite bg1 = new FSprite("home_1");
		bg1.x = -64;
		AddChild(bg1);
		FSprite bg2 = new FSprite("home_2");
		bg2.x = 64;
		AddChild(bg2);
		FSprite bg3 = new FSprite("home_3");
		bg3.x = 192;
		AddChild(bg3);
		FSprite bgDecorationWagon = new FSprite("decoration_wagon");
		bgDecorationWagon.x = -10;
		bgDecorationWagon.y = 120;
		AddChild(bgDecorationWagon);
		FSprite bgDecorationTree = new FSprite("decoration_tree_12");
		bgDecorationTree.x = 250;
		bgDecorationTree.y = 120;
		AddChild(bgDecorationTree);
		FSprite homeBarracks = new FSprite("home_barracks");
		homeBarracks.x = -160;
		homeBarracks.y = 70;
		AddChild(homeBarracks);
		FSprite homeBlacksmith = new FSprite("home_blacksmith");
		homeBlacksmith.x = 110;
		homeBlacksmith.y = 90;
		AddChild(homeBlacksmith);
		FSprite homeBattle = new FSprite("home_battle");
		homeBattle.x = 180;
		homeBattle.y = -80;
		AddChild(homeBattle);

		_blacksmithDecoration = (FSpriteAnimatorDecoration) Decorations.GetBlacksmith();
		_blacksmithDecoration.container.x = 200;
		_blacksmithDecoration.container.y = 70;
		AddChild(_blacksmithDecoration.container);

		bgDecorationTree = new FSprite("decoration_tree_1");
		bgDecorationTree.x = -256;
		bgDecorationTree.y = 15;
		AddChild(bgDecorationTree);
	
		// The smoke particle manager belongs to UndeadInvasionBehaviour and is added again on
		// every rebuild; HandleUpdate feeds it puffs.
		AddChild(UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager);

		_saveGameSlotContainer = new FContainer();
		_slotButtons = new Button[6];
		_deleteButtons = new Button[6];

		for (int i=0; i<6; i++) {

			SaveGame saveGame = Preferences.GetSaveGame(i);

			// Slots 0-2 form page one and slots 3-5 form page two, 512 units further right, with
			// 152 units (128 plus a 24 gap) between centres. Slot 0 lands at -408, slot 1 at -256
			// and slot 2 at -104; slots 3-5 land at 104, 256 and 408. With the container at 256,
			// page one shows at -152, 0 and 152, and with it at -256 page two shows at the same
			// three places.
			float sx = -512;
			if (i < 3) {
				sx += 104;
				sx += i * 128;
				sx += i * 24;
			}
			else if (i >= 3) {
				sx += 104;
				sx += (i-3) * 128;
				sx += (i-3) * 24;
				sx += 512;
			}
			_slotButtons[i] = new ChangeElementButton("button_square_large", "button_square_large_pressed");
			_slotButtons[i].x = sx;
			_slotButtons[i].SignalRelease += HandleSlotButtonSignalRelease;
			_saveGameSlotContainer.AddChild(_slotButtons[i]);

			FLabel slotLabel = UIConstants.LargeLabel("Slot "+(i+1));
			slotLabel.x = sx;
			slotLabel.y = 72;
			_saveGameSlotContainer.AddChild(slotLabel);

			// An empty slot shows only "New Game"; everything in the else branch is for a slot
			// that has a hero.
			if (saveGame.hero == SaveGame.HERO_NONE) {
				FLabel nameLabel = UIConstants.MediumLabel("New\nGame");
				nameLabel.x = sx;
				_saveGameSlotContainer.AddChild(nameLabel);
			}
			else {
				FLabel nameLabel = UIConstants.MediumLabel(saveGame.heroName);
				nameLabel.x = sx;
				nameLabel.y = 45;
				_saveGameSlotContainer.AddChild(nameLabel);

				// A hero value other than the four known ones leaves portraitName null, and the
				// slot shows no portrait.
				string portraitName = null;
				if (saveGame.hero == SaveGame.HERO_WARLORD) {
					portraitName = "warlord_portrait";
				}
				else if (saveGame.hero == SaveGame.HERO_SHIELDMAIDEN) {
					portraitName = "shieldmaiden_portrait";
				}
				else if (saveGame.hero == SaveGame.HERO_CHAPLAIN) {
					portraitName = "chaplain_portrait";
				}
				else if (saveGame.hero == SaveGame.HERO_OUTLAW) {
					portraitName = "outlaw_portrait";
				}
				if (portraitName != null) {
					FSprite portrait = new FSprite(portraitName);
					portrait.x = sx;
					portrait.y = 5;
					_saveGameSlotContainer.AddChild(portrait);
				}

				FLabel reputationLabel = UIConstants.MediumLabel("\"the "+saveGame.reputationLevelName+"\"");
				reputationLabel.x = sx;
				reputationLabel.y = -35;
				_saveGameSlotContainer.AddChild(reputationLabel);

				FLabel dateLabel = UIConstants.SmallLabel(saveGame.lastSavedDate.ToString("dd MMM yyyy, hh:mm"));
				dateLabel.x = sx;
				dateLabel.y = -50;
				_saveGameSlotContainer.AddChild(dateLabel);

				// The delete icon copies the button's position after it is set, so the two move
				// together if the numbers change.
				_deleteButtons[i] = new ChangeElementButton("button_round", "button_round_pressed");
				_deleteButtons[i].x = sx;
				_deleteButtons[i].y = -100;
				_deleteButtons[i].SignalRelease += HandleDeleteButtonSignalRelease;
				_saveGameSlotContainer.AddChild(_deleteButtons[i]);
				FSprite deleteIcon = new FSprite("discard");
				deleteIcon.x = _deleteButtons[i].x;
				deleteIcon.y = _deleteButtons[i].y;
				deleteIcon.scale = 0.4f;
				_saveGameSlotContainer.AddChild(deleteIcon);
			}
		}

		// Page one is shown first; the hidden left arrow and the "1 / 2" label below must agree
		// with this value.
		_saveGameSlotContainer.x = 256;
		AddChild(_saveGameSlotContainer);

		FLabel title = UIConstants.LargeLabel("Select Save Slot");
		title.y = 144;
		AddChild(title);

		_pageNumberingLabel = UIConstants.MediumLabel("1 / 2");
		_pageNumberingLabel.y = title.y - 20;
		AddChild(_pageNumberingLabel);

		_leftButton = new ChangeElementButton("button_round_small", "button_round_small_pressed");
		_leftButton.x = -240;
		_leftButton.y = -144;
		_leftButton.SignalRelease += HandleLeftButtonSignalRelease;
		_leftButton.isVisible = false;
		AddChild(_leftButton);

		_leftIcon = new FSprite("arrow_left");
		_leftIcon.x = _leftButton.x;
		_leftIcon.y = _leftButton.y;
		_leftIcon.scale = 0.4f;
		_leftIcon.isVisible = false;
		AddChild(_leftIcon);

		_rightButton = new ChangeElementButton("button_round_small", "button_round_small_pressed");
		_rightButton.x = 240;
		_rightButton.y = -144;
		_rightButton.SignalRelease += HandleRightButtonSignalRelease;
		AddChild(_rightButton);

		_rightIcon = new FSprite("arrow_right");
		_rightIcon.x = _rightButton.x;
		_rightIcon.y = _rightButton.y;
		_rightIcon.scale = 0.4f;
		AddChild(_rightIcon);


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
	/// Rebuilding re-reads every save slot, so created or deleted games appear, and it returns the
	/// view to page one.
	/// </summary>
	public override void Refresh() {
		RemoveAllChildren();
		CreateAndAddChildren();
	}

////////

	protected void HandleSlotButtonSignalRelease(Button button) {

		// i stays -1 when the button is not a slot button, and then nothing happens.
		int i = -1;
		for (int j=0; j<6; j++) {
			if (button == _slotButtons[j]) {
				i = j;
				break;
			}
		}

		if (i != -1) {
			SaveGame saveGame = Preferences.GetSaveGame(i);
			// For an empty slot only the index is stored, in chooseHeroSaveGameIndex, before the
			// hero choice screen opens; for an occupied slot the save game and its index are set
			// before HOME is shown.
			if (saveGame.hero == SaveGame.HERO_NONE) {
				UndeadInvasionBehaviour.INSTANCE.chooseHeroSaveGameIndex = i;
				UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.CHOOSE_HERO);
			}
			else {
				UndeadInvasionBehaviour.INSTANCE.saveGame = saveGame;
				UndeadInvasionBehaviour.INSTANCE.saveGameIndex = i;
				UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
			}
		}

	}

	protected void HandleDeleteButtonSignalRelease(Button button) {

		int i = -1;
		for (int j=0; j<6; j++) {
			if (button == _deleteButtons[j]) {
				i = j;
				break;
			}
		}

		if (i != -1) {
			// Nothing is deleted here; the confirmation alert is given the slot index.
			UndeadInvasionBehaviour.INSTANCE.ShowAlert(new ConfirmDeleteAlert(i));
		}

	}

	protected void HandleBackButtonSignalRelease(Button button) {
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
	}

	/// <summary>
	/// Returns to page one: swaps which arrow shows, updates the label and slides the container to
	/// x 256 over half a second with quad ease-out; false makes 256 an absolute target rather than
	/// an offset.
	/// </summary>
	protected void HandleLeftButtonSignalRelease(Button button) {

		_rightIcon.isVisible = true;
		_rightButton.isVisible = true;
		_leftIcon.isVisible = false;
		_leftButton.isVisible = false;

		_pageNumberingLabel.UpdateText("1 / 2");

		GoTweenConfig goTweenConfig = new GoTweenConfig();
		goTweenConfig.floatProp("x", 256, false);
		goTweenConfig.setEaseType(GoEaseType.QuadOut);
		Go.to(_saveGameSlotContainer, 0.5f, goTweenConfig);
	}

	/// <summary>
	/// Mirror of the left handler, sliding the container to -256 so slots 3-5 move into view.
	/// </summary>
	protected void HandleRightButtonSignalRelease(Button button) {

		_rightIcon.isVisible = false;
		_rightButton.isVisible = false;
		_leftIcon.isVisible = true;
		_leftButton.isVisible = true;

		_pageNumberingLabel.UpdateText("2 / 2");

		GoTweenConfig goTweenConfig = new GoTweenConfig();
		goTweenConfig.floatProp("x", -256, false);
		goTweenConfig.setEaseType(GoEaseType.QuadOut);
		Go.to(_saveGameSlotContainer, 0.5f, goTweenConfig);

	}

	public override void HandleUpdate() {

		float deltaTime = Time.deltaTime;

		// While a dialog is open the animation, countdown and particles are all frozen, so they
		// resume where they stopped.
		if (UndeadInvasionBehaviour.INSTANCE.IsDialogOpen()) {
			// Don't update
		}
		else {
			_blacksmithDecoration.Update(deltaTime);
			_nextSmokeCountdown -= deltaTime;
			if (_nextSmokeCountdown <= 0) {
				// Each puff schedules the next one 0.3 to 0.6 seconds later.
				_nextSmokeCountdown = UnityEngine.Random.Range(0.3f, 0.6f);
				UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager.AddSmokePuff(1, 125, 105, 30, 2, 70, 10);
			}
			UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager.Update(deltaTime);
		}
	}


}
