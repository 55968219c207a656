/*
 * Lets the player set up and start a random battle over the same home-scene backdrop and smoke
 * animation used by the load screen. CreateAndAddChildren reads the current save game's
 * random-level difficulty and environment to fill in the two setting buttons, and each button
 * opens an alert. Refresh rebuilds the whole tree, so the shown values follow the save game. The
 * start button builds a level from the save game and switches to the battle screen.
 * UndeadInvasionBehaviour.INSTANCE.saveGame must be set before the screen is built, since
 * construction reads from it.
 */
using UnityEngine;
using System;

public class SelectRandomLevelScreen : BaseScreen {

	protected FSpriteAnimatorDecoration _blacksmithDecoration;
	/// <summary>
	/// Seconds until the next smoke puff; it starts at zero, so a puff appears on the first
	/// unpaused frame.
	/// </summary>
	protected float _nextSmokeCountdown;
	protected FContainer _container;

	/// <summary>
	/// Indexed by saveGame.randomLevelEnvironment, so that value must be 0 to 2; index 0 shows the
	/// dice icon.
	/// </summary>
	protected static string[] ENVIRONMENT_ICONS = new string[] {
		"dice",
		"random_level_environment_woods",
		"random_level_environment_desert"
	};

	public SelectRandomLevelScreen() {
	}

	public override void Init() {

	}

	public override void CreateAndAddChildren() {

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
	
		// Added again on every rebuild; HandleUpdate feeds it puffs.
		AddChild(UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager);

		FLabel title = UIConstants.LargeLabel("Random Battle");
		title.y = 144;
		AddChild(title);



		FLabel difficultyLabel = UIConstants.MediumLabel("Difficulty:");
		// anchorX 0 left-aligns the labels at x -240 so the two setting rows line up.
		difficultyLabel.anchorX = 0;
		difficultyLabel.x = -240;
		difficultyLabel.y = 100;
		AddChild(difficultyLabel);

		Button difficultyButton = new ChangeElementButton("button_square_3_small", "button_square_3_small_pressed");
		difficultyButton.x = -110;
		difficultyButton.y = difficultyLabel.y;
		difficultyButton.SignalRelease += HandleDifficultyButtonSignalRelease;
		AddChild(difficultyButton);

		// The saved difficulty is an index into LEVEL_DIFFICULTY_NAMES, and the label sits on top
		// of its button.
		FLabel difficulty = UIConstants.MediumLabel(SaveGame.LEVEL_DIFFICULTY_NAMES[UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelDifficulty]);
		difficulty.x = difficultyButton.x;
		difficulty.y = difficultyButton.y;
		AddChild(difficulty);



		FLabel envLabel = UIConstants.MediumLabel("Environment:");
		envLabel.anchorX = 0;
		envLabel.x = -240;
		envLabel.y = 60;
		AddChild(envLabel);

		Button envButton = new ChangeElementButton("button_square_small", "button_square_small_pressed");
		envButton.x = -110;
		envButton.y = envLabel.y;
		envButton.SignalRelease += HandleEnvironmentButtonSignalRelease;
		AddChild(envButton);

		// The environment is shown as an icon at half scale on top of its button.
		FSprite envIcon = new FSprite(ENVIRONMENT_ICONS[UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelEnvironment]);
		envIcon.x = envButton.x;
		envIcon.y = envButton.y;
		envIcon.scale = 0.5f;
		AddChild(envIcon);



		FSprite alert = new FSprite("alert");
		alert.x = 80;
		alert.y = -10;
		AddChild(alert);

		FSprite comingSoon = new FSprite("coming_soon");
		comingSoon.x = 80;
		comingSoon.y = 85;
		AddChild(comingSoon);

		FLabel messageLabel = UIConstants.SmallLabel("This screen will contain many\nextra options, allowing fine control\nover the level generation, including:");
		messageLabel.x = comingSoon.x;
		messageLabel.y = 15;
		messageLabel.color = UIConstants.BROWSER_TEXT_COLOR;
		AddChild(messageLabel);

		string[] args = new string[] {
			"- Victory conditions",
			"- The enemy 'Villain' unit",
			"- The battlefield size",
		};
		// Each bullet sits 12 units below the previous one, at -15, -27 and -39.
		float argY = -15;
		for (int i=0; i<args.Length; i++) {
			FLabel argLabel = UIConstants.SmallLabel(args[i]);
			argLabel.anchorX = 0;
			argLabel.x = -10;
			argLabel.y = argY;
			argLabel.color = UIConstants.BROWSER_TEXT_COLOR;
			AddChild(argLabel);
			argY -= 12;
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

		Button startBattleButton = new ChangeElementButton("button_fancy", "button_fancy_pressed");
		startBattleButton.y = -128;
		startBattleButton.SignalRelease += HandleStartBattleButtonSignalRelease;
		AddChild(startBattleButton);

		FSprite startBattleIcon = new FSprite("weapons");
		startBattleIcon.y = startBattleButton.y - 5;
		AddChild(startBattleIcon);


	}

	/// <summary>
	/// Rebuilding re-reads the saved difficulty and environment, so the buttons show the current
	/// values.
	/// </summary>
	public override void Refresh() {
		RemoveAllChildren();
		CreateAndAddChildren();
	}

	protected void HandleBackButtonSignalRelease(Button button) {
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.SELECT_LEVEL);
	}

	/// <summary>
	/// Both setting buttons only open an alert; this screen writes no setting itself.
	/// </summary>
	protected void HandleDifficultyButtonSignalRelease(Button button) {
		RandomLevelDifficultyAlert alert = new RandomLevelDifficultyAlert();
		UndeadInvasionBehaviour.INSTANCE.ShowAlert(alert);
	}

	protected void HandleEnvironmentButtonSignalRelease(Button button) {
		RandomLevelEnvironmentAlert alert = new RandomLevelEnvironmentAlert();
		UndeadInvasionBehaviour.INSTANCE.ShowAlert(alert);
	}

	protected void HandleStartBattleButtonSignalRelease(Button button) {
		// The level is built from the save game and stored on UndeadInvasionBehaviour before the
		// battle screen is shown, and its starting gold is logged.
		UndeadInvasionBehaviour.INSTANCE.currentLevel = RandomLevelFactory.GetLevel(UndeadInvasionBehaviour.INSTANCE.saveGame);
		Debug.Log("level starting gold = "+UndeadInvasionBehaviour.INSTANCE.currentLevel.startingGold);
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.BATTLE);
	}

	/// <summary>
	/// Leaving this screen stops the music.
	/// </summary>
	public override void Stop() {
		UndeadInvasionBehaviour.INSTANCE.StopMusic();
	}

	public override void HandleUpdate() {

		float deltaTime = Time.deltaTime;

		// While a dialog is open the animation, countdown and particles are frozen, so they resume
		// where they stopped.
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
