/*
 * Builds the village hub and routes its buttons to other screens and dialogs. What appears depends
 * on whether a save game is loaded. Without one, only the barracks button is enabled and its
 * outline flashes periodically. With one, the hero stands on a dais with an idle animation, and
 * the reputation bar, point counters and remaining labels appear. HandleUpdate drives the
 * flashing, the blacksmith and hero animations and the shared smoke particles each frame, but
 * skips all of it while a dialog is open. Children are added back to front, so later ones draw on
 * top.
 */
using UnityEngine;

public class HomeScreen : BaseScreen
{
	/// <summary>
	/// Seconds between flashes of the barracks outline when no save game is loaded.
	/// </summary>
	protected const float BUTTON_FLASH_PERIOD = 3.0f;
	
	/// <summary>
	/// Outline drawn over the barracks; created only when no save game is loaded, the only case in
	/// which HandleUpdate touches it.
	/// </summary>
	protected FSprite _barracksFlashSprite;
	
	protected Button _barracksButton;
	protected Button _blacksmithButton;
	protected Button _battleButton;
	
	protected FSpriteAnimatorDecoration _blacksmithDecoration;
	
	/// <summary>
	/// Seconds until the next smoke puff; starts at 0, so the first puff is added on the first
	/// update.
	/// </summary>
	protected float _nextSmokeCountdown;
	
	protected ProgressBarFContainer _reputationProgressBar;
	
	/// <summary>
	/// Shadow under the dais; becomes a red pulse when unspent points exist.
	/// </summary>
	protected FSprite _heroDiasFlashSprite;
	
	protected Button _heroButton;
	
	/// <summary>
	/// Drives the hero button's image; left null without a save game, which HandleUpdate checks
	/// for.
	/// </summary>
	protected FSpriteAnimator _heroAnimator;
	
	/// <summary>
	/// Starts full, so the first flash comes one period after the screen appears.
	/// </summary>
	protected float _flashCountdown = BUTTON_FLASH_PERIOD;
	
	public HomeScreen()
	{
	}
	
	override public void Init()
	{
	}
	
	override public void CreateAndAddChildren()
	{
		// Eight 64-wide ground tiles centred from x = -224 to 224.
		for (int i = 0; i < 8; i++)
		{
			FSprite dirtyGrassSprite = new FSprite("bg_dirty_grass");
			dirtyGrassSprite.x = -256f + (i * 64f) + 32f;
			
			AddChild(dirtyGrassSprite);
		}
		
		FSprite home1Sprite = new FSprite("home_1");
		home1Sprite.x = -64f;
		AddChild(home1Sprite);

		FSprite home2Sprite = new FSprite("home_2");
		home2Sprite.x = 64f;
		AddChild(home2Sprite);
		
		FSprite home3Sprite = new FSprite("home_3");
		home3Sprite.x = 192f;
		AddChild(home3Sprite);
		
		FSprite wagonSprite = new FSprite("decoration_wagon");
		wagonSprite.x = -10f;
		wagonSprite.y = 120f;
		AddChild(wagonSprite);
		
		FSprite tree12Sprite = new FSprite("decoration_tree_12");
		tree12Sprite.x = 250f;
		tree12Sprite.y = 120f;
		AddChild(tree12Sprite);
		
		// Starts invisible at alpha 0; HandleUpdate fades it in and out.
		if (UndeadInvasionBehaviour.INSTANCE.saveGame == null)
		{
			_barracksFlashSprite = new FSprite("home_barracks_outline");
			_barracksFlashSprite.x = -160f;
			_barracksFlashSprite.y = 70f;
			_barracksFlashSprite.alpha = 0f;
			_barracksFlashSprite.scale = 2f;
			AddChild(_barracksFlashSprite);
		}
		
		if (UndeadInvasionBehaviour.INSTANCE.saveGame != null)
		{
			_heroDiasFlashSprite = new FSprite("home_hero_dias_flash");
			_heroDiasFlashSprite.x = 10f;
			_heroDiasFlashSprite.y = 5f;
			// Black at 0.3 alpha by default; the points check further down may turn it red and
			// pulsing.
			_heroDiasFlashSprite.color = Color.black;
			_heroDiasFlashSprite.alpha = 0.3f;
			AddChild(_heroDiasFlashSprite);
			
			FSprite heroDiasSprite = new FSprite("home_hero_dias");
			heroDiasSprite.x = 10f;
			heroDiasSprite.y = 5f;
			AddChild(heroDiasSprite);
		}
		
		_barracksButton = new BrightenButton("home_barracks", UIConstants.BUTTON_PRESSED_COLOR);
		_barracksButton.x = -160f;
		_barracksButton.y = 70f;
		_barracksButton.SignalRelease += HandleBarracksButtonSignalRelease;
		AddChild(_barracksButton);

		_blacksmithButton = new BrightenButton("home_blacksmith", UIConstants.BUTTON_PRESSED_COLOR);
		_blacksmithButton.x = 110f;
		_blacksmithButton.y = 90f;
		_blacksmithButton.SignalRelease += HandleBlacksmithButtonSignalRelease;
		AddChild(_blacksmithButton);
		
		// Without a save game the blacksmith and battle buttons are disabled, leaving the barracks
		// as the only enabled building.
		if (UndeadInvasionBehaviour.INSTANCE.saveGame == null)
		{
			_blacksmithButton.isEnabled = false;
		}
		
		_battleButton = new BrightenButton("home_battle", UIConstants.BUTTON_PRESSED_COLOR);
		_battleButton.x = 180f;
		_battleButton.y = -80f;
		_battleButton.SignalRelease += HandleBattleButtonSignalRelease;
		AddChild(_battleButton);
		
		if (UndeadInvasionBehaviour.INSTANCE.saveGame == null)
		{
			_battleButton.isEnabled = false;
		}
		
		// Hero animator
		if (UndeadInvasionBehaviour.INSTANCE.saveGame != null)
		{
			// Each hero constant picks its own idle animation. The button is built from the
			// animator's current frame, then the animator is pointed at the button's background
			// sprite so later frames change the button image.
			if (UndeadInvasionBehaviour.INSTANCE.saveGame.hero == SaveGame.HERO_WARLORD)
			{
				_heroAnimator = new SporadicRepeatingFSpriteAnimator(UIAnimations.WARLORD_IDLE_ANIMATION, 1.0f, 4.0f);
			}
			else if (UndeadInvasionBehaviour.INSTANCE.saveGame.hero == SaveGame.HERO_SHIELDMAIDEN)
			{
				_heroAnimator = new SporadicRepeatingFSpriteAnimator(UIAnimations.SHIELDMAIDEN_IDLE_ANIMATION, 1.0f, 4.0f);
			}
			else if (UndeadInvasionBehaviour.INSTANCE.saveGame.hero == SaveGame.HERO_CHAPLAIN)
			{
				_heroAnimator = new SporadicRepeatingFSpriteAnimator(UIAnimations.CHAPLAIN_IDLE_S_ANIMATION, 1.0f, 4.0f);
			}
			else if (UndeadInvasionBehaviour.INSTANCE.saveGame.hero == SaveGame.HERO_OUTLAW)
			{
				_heroAnimator = new SporadicRepeatingFSpriteAnimator(UIAnimations.HUNTER_IDLE_ANIMATION, 1.0f, 4.0f);
			}
			_heroButton = new BrightenButton(_heroAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
			_heroButton.x = 10f;
			_heroButton.y = 30f;
			_heroAnimator.target = _heroButton.backgroundSprite;
			_heroButton.SignalRelease += HandleHeroButtonSignalRelease;
			AddChild(_heroButton);
		}
		
		// Added after the buildings and before the front tree and smoke, which draw over it.
		_blacksmithDecoration = (FSpriteAnimatorDecoration)Decorations.GetBlacksmith();
		_blacksmithDecoration.container.x = 200f;
		_blacksmithDecoration.container.y = 70f;
		AddChild(_blacksmithDecoration.container);
		
		tree12Sprite = new FSprite("decoration_tree_1");
		tree12Sprite.x = -256f;
		tree12Sprite.y = 15f;
		AddChild(tree12Sprite);
		
		// The smoke particle manager belongs to the game behaviour and is also used by the intro
		// screen; this screen adds it as a child and updates it in HandleUpdate.
		AddChild(UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager);
		
		if (UndeadInvasionBehaviour.INSTANCE.saveGame != null)
		{
			FSprite reputationBarBackgroundSprite = new FSprite("reputation_bar_background");
			reputationBarBackgroundSprite.x = -100f;
			reputationBarBackgroundSprite.y = -110f;
			AddChild(reputationBarBackgroundSprite);
			
			_reputationProgressBar = new ProgressBarFContainer("reputation_bar_", 44);
			_reputationProgressBar.x = reputationBarBackgroundSprite.x;
			_reputationProgressBar.y = reputationBarBackgroundSprite.y;
			AddChild(_reputationProgressBar);
			
			// At the legend level the bar is full and the label shows only the reputation number.
			// Below it, the bar shows progress to the next level and the label reads reputation
			// over the next level's threshold, such as 150/200 for 150 points toward a 200
			// threshold.
			if (UndeadInvasionBehaviour.INSTANCE.saveGame.reputationLevel == SaveGame.REPUTATION_LEVEL_LEGEND)
			{
				_reputationProgressBar.SetProportion(1.0f);
				FLabel reputationLabel = UIConstants.MediumLabel(UndeadInvasionBehaviour.INSTANCE.saveGame.reputation.ToString());
				reputationLabel.x = reputationBarBackgroundSprite.x;
				reputationLabel.y = reputationBarBackgroundSprite.y;
				AddChild(reputationLabel);
			}
			else
			{
				_reputationProgressBar.SetProportion(UndeadInvasionBehaviour.INSTANCE.saveGame.GetProportionToNextLevel());
				FLabel reputationLabel = UIConstants.MediumLabel(UndeadInvasionBehaviour.INSTANCE.saveGame.reputation.ToString() + "/" + SaveGame.REPUTATION_LEVEL_THRESHOLDS[UndeadInvasionBehaviour.INSTANCE.saveGame.reputationLevel + 1]);
				reputationLabel.x = reputationBarBackgroundSprite.x;
				reputationLabel.y = reputationBarBackgroundSprite.y;
				AddChild(reputationLabel);
			}
			
			// Point buttons sit 35 units either side of the hero button and 65 below it: with the
			// hero at (10, 30) they land at (-25, -35) and (45, -35). Each count label sits 1 unit
			// lower than its button.
			Button actionPointsButton = new BrightenButton("star", UIConstants.BUTTON_PRESSED_COLOR);
			actionPointsButton.x = _heroButton.x - 35f;
			actionPointsButton.y = _heroButton.y - 65f;
			actionPointsButton.SignalRelease += HandleAbilityPointsButtonSignalRelease;
			AddChild(actionPointsButton);
			
			FLabel actionPointsLabel = UIConstants.LargeLabel(UndeadInvasionBehaviour.INSTANCE.saveGame.actionPoints.ToString());
			actionPointsLabel.x = actionPointsButton.x;
			actionPointsLabel.y = actionPointsButton.y - 1f;
			AddChild(actionPointsLabel);
			
			Button traitPointsButton = new BrightenButton("shield", UIConstants.BUTTON_PRESSED_COLOR);
			traitPointsButton.x = _heroButton.x + 35f;
			traitPointsButton.y = _heroButton.y - 65f;
			traitPointsButton.SignalRelease += HandleTraitPointsButtonSignalRelease;
			AddChild(traitPointsButton);
			
			FLabel traitPointsLabel = UIConstants.LargeLabel(UndeadInvasionBehaviour.INSTANCE.saveGame.traitPoints.ToString());
			traitPointsLabel.x = traitPointsButton.x;
			traitPointsLabel.y = traitPointsButton.y - 1f;
			AddChild(traitPointsLabel);
			
			// With any unspent ability or trait points, the dais shadow turns red and pulses:
			// alpha goes from 1 to 0 over one second and back, and -1 iterations with ping-pong
			// repeats without end.
			if (UndeadInvasionBehaviour.INSTANCE.saveGame.actionPoints > 0 ||
			    UndeadInvasionBehaviour.INSTANCE.saveGame.traitPoints > 0)
			{
				_heroDiasFlashSprite.color = Color.red;
				_heroDiasFlashSprite.alpha = 1.0f;
				
				GoTweenConfig alphaTweenConfig = new GoTweenConfig();
				alphaTweenConfig.floatProp("alpha", 0.0f);
				alphaTweenConfig.setIterations(-1, GoLoopType.PingPong);
				Go.to(_heroDiasFlashSprite, 1.0f, alphaTweenConfig);
			}
		}
		
		// This label is always shown; the labels below need a save game.
		FLabel barracksLabel = UIConstants.LargeLabel("New/Load\nGame");
		barracksLabel.x = -170f;
		barracksLabel.y = 80f;
		AddChild(barracksLabel);
		
		if (UndeadInvasionBehaviour.INSTANCE.saveGame != null)
		{
			FLabel blacksmithLabel = UIConstants.LargeLabel("Edit\nAbility\nBar");
			blacksmithLabel.x = 100f;
			blacksmithLabel.y = 100f;
			AddChild(blacksmithLabel);
			
			FLabel battleLabel = UIConstants.LargeLabel("Battle!");
			battleLabel.x = 190f;
			battleLabel.y = -110f;
			AddChild(battleLabel);
			
			// Joins the hero name and reputation level name with the word the, quoted, and places
			// it 30 units above the reputation bar.
			FLabel nameLabel = UIConstants.MediumLabel(UndeadInvasionBehaviour.INSTANCE.saveGame.heroName + " \"the " + UndeadInvasionBehaviour.INSTANCE.saveGame.reputationLevelName + "\"");
			nameLabel.x = _reputationProgressBar.x;
			nameLabel.y = _reputationProgressBar.y + 30f;
			AddChild(nameLabel);
		}
		
		// Options and news are round buttons at the top right, 32 units apart, each with a
		// separate icon drawn over it at 0.4 scale.
		Button optionsButton = new ChangeElementButton("button_round_small", "button_round_small_pressed");
		optionsButton.x = 240f;
		optionsButton.y = 144f;
		optionsButton.SignalRelease += HandleOptionsButtonSignalRelease;
		AddChild(optionsButton);

		FSprite optionsSprite = new FSprite("gears");
		optionsSprite.x = optionsButton.x;
		optionsSprite.y = optionsButton.y;
		optionsSprite.scale = 0.4f;
		AddChild(optionsSprite);
		
		Button newsButton = new ChangeElementButton("button_round_small", "button_round_small_pressed");
		newsButton.x = 208f;
		newsButton.y = 144f;
		newsButton.SignalRelease += HandleNewsButtonSignalRelease;
		AddChild(newsButton);

		FSprite newsSprite = new FSprite("news");
		newsSprite.x = newsButton.x;
		newsSprite.y = newsButton.y;
		newsSprite.scale = 0.4f;
		AddChild(newsSprite);
	}
	
	protected void HandleBarracksButtonSignalRelease(Button button)
	{
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.NEW_LOAD_GAME);
	}
	
	protected void HandleBlacksmithButtonSignalRelease(Button button)
	{
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.EDIT_ABILITY_BAR);
	}
	
	protected void HandleBattleButtonSignalRelease(Button button)
	{
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.SELECT_LEVEL);
	}
	
	protected void HandleOptionsButtonSignalRelease(Button button)
	{
		UndeadInvasionDialog dialog = new UndeadInvasionDialog();
		// Options content is loaded from the dialogs/options resource path rather than built in
		// code.
		dialog.LoadContentFromResourcePath("dialogs/options");
		UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
	}
	
	protected void HandleNewsButtonSignalRelease(Button button)
	{
		// Shown through the base UndeadInvasionDialog type.
		UndeadInvasionDialog dialog = new NewsDialog();
		UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
	}
	
	protected void HandleHeroButtonSignalRelease(Button button)
	{
		HeroDialog dialog = new HeroDialog();
		UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
	}
	
	protected void HandleAbilityPointsButtonSignalRelease(Button button)
	{
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.ABILITIES);
	}
	
	protected void HandleTraitPointsButtonSignalRelease(Button button)
	{
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.TRAITS);
	}
	
	/// <summary>
	/// Music starts only when no loop is playing, so returning here from another screen does not
	/// restart the track.
	/// </summary>
	override public void Start()
	{
		if (UndeadInvasionBehaviour.INSTANCE.currentMusicLoopId == -1)
		{
			UndeadInvasionBehaviour.INSTANCE.StartMusic("music/a_knights_tale", 0.5f);
		}
	}
	
	/// <summary>
	/// The whole update is skipped while a dialog is open, freezing the flash countdown, animations
	/// and smoke.
	/// </summary>
	override public void HandleUpdate()
	{
		float dt = Time.deltaTime;
		
		if (!UndeadInvasionBehaviour.INSTANCE.IsDialogOpen())
		{
			if (UndeadInvasionBehaviour.INSTANCE.saveGame == null)
			{
				// Flashing runs only without a save game, matching where _barracksFlashSprite is
				// created.
				_flashCountdown -= dt;
				if (_flashCountdown <= 0f)
				{
					_flashCountdown = BUTTON_FLASH_PERIOD;
					// Each flash fades in over 0.5 s and out over 1 s; the three-second
					// countdown has already restarted as the flash begins.
					GoTweenChain flashTweenChain = new GoTweenChain();
					GoTweenConfig showTweenConfig = new GoTweenConfig();
					showTweenConfig.floatProp("alpha", 1.0f);
					GoTweenConfig hideTweenConfig = new GoTweenConfig();
					hideTweenConfig.floatProp("alpha", 0.0f);
					flashTweenChain.append(new GoTween(_barracksFlashSprite, 0.5f, showTweenConfig));
					flashTweenChain.append(new GoTween(_barracksFlashSprite, 1.0f, hideTweenConfig));
					flashTweenChain.play();
				}
			}
			
			_blacksmithDecoration.Update(dt);
			
			if (_heroAnimator != null)
			{
				_heroAnimator.Update(dt);
			}
			
			// Puffs come every 0.3 to 0.6 seconds at random; the particle manager itself is
			// updated every frame.
			_nextSmokeCountdown -= dt;
			if (_nextSmokeCountdown <= 0f)
			{
				_nextSmokeCountdown = UnityEngine.Random.Range(0.3f, 0.6f);
				UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager.AddSmokePuff(1, 125f, 105f, 30f, 2f, 70f, 10f);
			}
			UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager.Update(dt);
		}
	}
}
