/*
 * Runs one battle of the current level. Init clears the per-battle flags on the shared singleton,
 * and CreateAndAddChildren builds the battlefield view, minimap, action bar and gold/time display.
 * While no dialog is open, each HandleUpdate advances the level by the frame time and then checks
 * for victory before defeat. Either outcome sets isBattleOver and starts a two-second countdown;
 * during it, simulation time is scaled toward zero and a gloom overlay fades in, and when it runs
 * out the game-over dialog opens. PlayerWon and PlayerLost write reputation, best time, action
 * points and unlocks into the save game.
 */
using System;
using UnityEngine;

public class BattleScreen : BaseScreen
{
	/// <summary>
	/// Seconds of end-of-battle slow motion and fade; HandleUpdate divides the countdown by it, so
	/// the ratio runs from 1 down to 0.
	/// </summary>
	protected const float GAME_OVER_PERIOD = 2f;

	protected ActionButtonBar _actionButtonBar;
	protected FLabel _goldLabel;
	protected FLabel _minutesLabel;
	protected FLabel _secondsLabel;
	/// <summary>
	/// Seconds left in the end-of-battle slow-down. PlayerWon and PlayerLost set it to
	/// GAME_OVER_PERIOD, and HandleUpdate clamps it at 0.
	/// </summary>
	protected float _battleOverCountdown;
	protected bool _isPlayerShownBattleOverDialog;
	protected FContainer _minimapContainer;
	protected Button _gloomButton;

	public BattleScreen()
	{		
	}
	
	public override void Init()
	{		
		// Clears per-battle state so an earlier battle's results don't carry over; gameTime drives
		// the clock labels and the best-time check in PlayerWon.
		UndeadInvasionBehaviour.INSTANCE.gameTime = 0;
		UndeadInvasionBehaviour.INSTANCE.isBattleOver = false;
		UndeadInvasionBehaviour.INSTANCE.isPlayerVictorious = false;
		UndeadInvasionBehaviour.INSTANCE.isBestTime = false;
		UndeadInvasionBehaviour.INSTANCE.isPlayerReputationEnhanced = false;
		UndeadInvasionBehaviour.INSTANCE.isActionPointAwarded = false;
	}
	
	public override void CreateAndAddChildren()
	{		
		// The touch handler is added first, so the battlefield and every later HUD element draw
		// above it.
		AddChild(new BattleScreenTouchHandler(UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield));
		AddChild(UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield);
		UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.MoveViewPositionToLeftEdge();
		
		if (UndeadInvasionBehaviour.INSTANCE.currentLevel.overlayContainer != null)
		{
			AddChild(UndeadInvasionBehaviour.INSTANCE.currentLevel.overlayContainer);		
		}
		
		// Minimap strip near the top of the screen; UpdateMinimapContainer empties and refills it
		// every frame.
		_minimapContainer = new FContainer();
		_minimapContainer.y = 135;
		AddChild(_minimapContainer);
		
		FSprite s = new FSprite("minimap_surround");
		s.y = _minimapContainer.y; 
		AddChild(s);
		
		// Fills the minimap once so it is not empty before the first HandleUpdate.
		UpdateMinimapContainer();		
		
		// Add action buttons.
		
		_actionButtonBar = new ActionButtonBar(UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield);
		
		// A level may fix its own action bar, given as parallel lists of ability ids and levels
		// indexed by the same i. Otherwise the player's saved bar is used, and each ability's
		// level comes from the save game.
		if (UndeadInvasionBehaviour.INSTANCE.currentLevel.actionBar != null)
		{
			for (int i = 0; i < UndeadInvasionBehaviour.INSTANCE.currentLevel.actionBar.Count; i++)
			{
				int abilityId = UndeadInvasionBehaviour.INSTANCE.currentLevel.actionBar[i];
				int abilityLevel = UndeadInvasionBehaviour.INSTANCE.currentLevel.actionBarLevels[i];
				
				ActionButton actionButton = ActionButtons.GetActionButton(abilityId, abilityLevel);
				_actionButtonBar.AddActionButton(actionButton);
			}
		}
		else
		{			
			for (int i = 0; i < UndeadInvasionBehaviour.INSTANCE.saveGame.GetCurrentActionBar().Count; i++)
			{
				int abilityId = UndeadInvasionBehaviour.INSTANCE.saveGame.GetCurrentActionBar()[i];
				int abilityLevel = UndeadInvasionBehaviour.INSTANCE.saveGame.GetActionLevel(abilityId);
				
				ActionButton actionButton = ActionButtons.GetActionButton(abilityId, abilityLevel);
				_actionButtonBar.AddActionButton(actionButton);
			}
		}
		
		_actionButtonBar.y = -128;
		AddChild(_actionButtonBar);
		
		// Full-screen gloom overlay, hidden and fully transparent until PlayerWon or PlayerLost
		// makes it visible; HandleUpdate then raises its alpha.
		_gloomButton = new ChangeElementButton("gloom", "gloom");
		_gloomButton.scaleX = 8.1f;
		_gloomButton.scaleY = 5.1f;
		_gloomButton.isVisible = false;
		_gloomButton.alpha = 0;
		AddChild(_gloomButton);
		
		// Add gold and time labels.
		
		float LABEL_Y = -96 + 244;
		
		FSprite goldSprite = new FSprite("button_square_large");
		goldSprite.x = -236;
		goldSprite.y = 192;
		AddChild(goldSprite);
		
		FSprite treasureChest = new FSprite("treasure_chest");
		treasureChest.x = -238;
		treasureChest.y = 136;
		AddChild(treasureChest);
		
		// LABEL_Y works out to -96 + 244 = 148, so the gold, minutes and seconds labels share one
		// baseline.
		_goldLabel = UIConstants.SmallLabel(string.Empty);
		_goldLabel.x = -200;
		_goldLabel.y = LABEL_Y;
		AddChild(_goldLabel);
		
		FSprite timeSprite = new FSprite("button_square_large");
		timeSprite.x = 236;
		timeSprite.y = 192;
		AddChild(timeSprite);
		
		Button timeButton = new ChangeElementButton("clock", "clock_pressed");
		timeButton.x = 240;
		timeButton.y = 137;
		timeButton.SignalRelease += HandleTimeButtonSignalRelease;
		AddChild(timeButton);
		
		// Minutes and seconds both sit at x = 201. Minutes is right-anchored and ends with the
		// colon, seconds is left-anchored, so "3:" and "07" meet at that point.
		_minutesLabel = UIConstants.SmallLabel(string.Empty);
		_minutesLabel.anchorX = 1;
		_minutesLabel.x = 201;
		_minutesLabel.y = LABEL_Y;
		AddChild(_minutesLabel);
		
		_secondsLabel = UIConstants.SmallLabel(string.Empty);
		_secondsLabel.anchorX = 0;
		_secondsLabel.x = 201;
		_secondsLabel.y = LABEL_Y;
		AddChild(_secondsLabel);
	}
	
	/// <summary>
	/// Opens the pause dialog from the clock button; once the battle is over the button does
	/// nothing.
	/// </summary>
	protected void HandleTimeButtonSignalRelease(Button button) 
	{	
		if (!UndeadInvasionBehaviour.INSTANCE.isBattleOver)
		{
			UndeadInvasionDialog dialog = new UndeadInvasionDialog();
			dialog.LoadContentFromResourcePath("dialogs/pause");
			UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
		}
	}	
	
	public override void Start()
	{
		UndeadInvasionBehaviour.INSTANCE.currentLevel.Start();
	}
	
	public override void Stop()
	{
		UndeadInvasionBehaviour.INSTANCE.currentLevel.Stop();
	}
	
	/// <summary>
	/// Returning while any dialog is open pauses the level, action bar, clock and end-of-battle
	/// countdown together.
	/// </summary>
	public override void HandleUpdate()
	{		
		if (UndeadInvasionBehaviour.INSTANCE.IsDialogOpen())
		{
			return;
		}
		
		float dt = Time.deltaTime;
		Level level = UndeadInvasionBehaviour.INSTANCE.currentLevel;
		
		if (UndeadInvasionBehaviour.INSTANCE.isBattleOver)
		{
			_battleOverCountdown -= dt;
			
			// When the countdown passes zero it is clamped to 0 and the game-over dialog is shown;
			// the early return above keeps later frames from running while that dialog is open.
			if (_battleOverCountdown < 0)
			{
				_battleOverCountdown = 0;
				_isPlayerShownBattleOverDialog = true;
				
				GameOverDialog dialog2 = new GameOverDialog();
				UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog2);

			}
			
			// Slows the level as the countdown falls: with 1 s left dt is halved, and at 0 the
			// level and action bar receive dt = 0.
			dt *= _battleOverCountdown / GAME_OVER_PERIOD; // For slow-motion effect.
		}
		
		level.Update(dt);				
		
		_actionButtonBar.Update(dt);
		
		// Update gold and time.
		
		_goldLabel.UpdateText(level.battlefield.gold.ToString());
		
		UpdateMinimapContainer();
		
		if (UndeadInvasionBehaviour.INSTANCE.isBattleOver)
		{
			// Alpha rises from 0 to 1 as the countdown falls from 2 to 0; for example, 0.5 s left
			// gives 0.75.
			_gloomButton.alpha = 1.0f - _battleOverCountdown / GAME_OVER_PERIOD;
		}
		else
		{
			// The clock advances only before the battle ends, so gameTime freezes at the outcome
			// that PlayerWon and PlayerLost compare against.
			UndeadInvasionBehaviour.INSTANCE.gameTime += dt;		
			// For example, gameTime 125.7 floors to 125, giving 2 minutes and 5 seconds, shown as
			// "2:" and "05". After an hour the display stays at 59:59 while gameTime keeps
			// growing.
			int s = Mathf.FloorToInt(UndeadInvasionBehaviour.INSTANCE.gameTime);
			int minutes = s / 60;
			int seconds = s % 60;
			
			if (minutes > 59)
			{
				minutes = 59;
				seconds = 59;
			}
			
			_minutesLabel.UpdateText(minutes.ToString("#0:"));
			_secondsLabel.UpdateText(seconds.ToString("00"));

			// Victory is tested first, so if both conditions hold in the same frame the player
			// wins. Either handler sets isBattleOver, so these checks stop after the first
			// outcome.
			if (level.IsPlayerVictorious())
		    {
				PlayerWon();
		    }
		    else if (level.IsPlayerDefeated())
		    {
				PlayerLost();				
			}
		}
	}
	
	// Handle Victory - win functionality.
	
	protected void PlayerWon()			
	{
		Level level = UndeadInvasionBehaviour.INSTANCE.currentLevel;
		
		UndeadInvasionBehaviour.INSTANCE.isBattleOver = true;
		_battleOverCountdown = GAME_OVER_PERIOD;
		UndeadInvasionBehaviour.INSTANCE.isPlayerVictorious = true;
		
		_gloomButton.isVisible = true; 
		
		level.battlefield.ScrollViewPosition(level.GetWinScrollX());
		
		// AddReputation's return value becomes the flag for whether reputation went up.
		UndeadInvasionBehaviour.INSTANCE.isPlayerReputationEnhanced = UndeadInvasionBehaviour.INSTANCE.saveGame.AddReputation(level.reputationValue);
		
		float bestTime = UndeadInvasionBehaviour.INSTANCE.saveGame.GetBestTime(level.id);
		
		// A stored best time of -1 counts as no time yet, so the first win always records one;
		// after that, only a lower gameTime replaces it.
		if (bestTime == -1 || bestTime > UndeadInvasionBehaviour.INSTANCE.gameTime)
		{
			UndeadInvasionBehaviour.INSTANCE.isBestTime = true;
			UndeadInvasionBehaviour.INSTANCE.saveGame.SetBestTime(level.id, UndeadInvasionBehaviour.INSTANCE.gameTime);
		}
		

		// For random battlefield, we do NOT increment action points or unlock battlefields.
		
		if (level.id.Equals("Random_Insane") || 
			level.id.Equals("Random_Hard") ||
		    level.id.Equals("Random_Normal"))
		{
			// nothing to do.
		}
		else 
		{
			// Uses the bestTime read before SetBestTime above, so the action point is given only
			// on the level's first clear. The random levels skip both the action point and the
			// unlock.
			if (bestTime == -1)
			{
				UndeadInvasionBehaviour.INSTANCE.isActionPointAwarded = true;
				UndeadInvasionBehaviour.INSTANCE.saveGame.actionPoints++; 
			}
		
			UndeadInvasionBehaviour.INSTANCE.saveGame.UnlockLevel(LevelFactory.GetUnlockLevelId(level.id));
			
		}
 		    
		// The save game is committed once, after reputation, best time, action points and unlock
		// are all updated.
		Preferences.WriteAndCommitSaveGame(UndeadInvasionBehaviour.INSTANCE.saveGameIndex);		

		UndeadInvasionBehaviour.INSTANCE.ShowToast("Victory!");		
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/victory", 1f);		
	}
	
	// Handle defeat - retreat functionality.
	
	protected void PlayerLost()			
	{
		Level level = UndeadInvasionBehaviour.INSTANCE.currentLevel;
		
		UndeadInvasionBehaviour.INSTANCE.isBattleOver = true;
		_battleOverCountdown = GAME_OVER_PERIOD;

		UndeadInvasionBehaviour.INSTANCE.isPlayerVictorious = false;
		_gloomButton.isVisible = true;
		level.battlefield.ScrollViewPosition(level.GetLoseScrollX());
		
		// Reputation on defeat needs a battle of at least 180 seconds and pays one fifth of
		// level.reputationValue; the save is committed only in that branch.
		if (UndeadInvasionBehaviour.INSTANCE.gameTime >= 180f)
		{
			UndeadInvasionBehaviour.INSTANCE.isPlayerReputationEnhanced = UndeadInvasionBehaviour.INSTANCE.saveGame.AddReputation(level.reputationValue / 5);
			Preferences.WriteAndCommitSaveGame(UndeadInvasionBehaviour.INSTANCE.saveGameIndex);
		}
		else
		{
			UndeadInvasionBehaviour.INSTANCE.isPlayerReputationEnhanced = false;
		}
		
		UndeadInvasionBehaviour.INSTANCE.ShowToast("Retreat!");		
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/defeat", 1f);
	}
	
	public void Quit()
	{
		// Quitting goes through the same retreat path, including the 180-second reputation rule.
		PlayerLost();
	}
	
	// Update minimap.
	
	protected void UpdateMinimapContainer()			
	{
		// The minimap is rebuilt from scratch every frame: all sprites are removed and created
		// again.
		_minimapContainer.RemoveAllChildren();		

		// Maps metres onto a 240-wide strip centred on 0 using x = -120 + metres * scale. For
		// example, a 60 m field gives scale 4, so a unit at 15 m lands at -60.
		float scale = 240f / UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.widthInMetres;
		
		// Draw towers.
		
		for (int i = 0; i < UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.towerList.Count; i++)
		{
			float x = -120 + UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.towerList[i].xPositionInMetres * scale;	
			
			FSprite towerSprite;
			
			if (UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.towerList[i].isGuarded)
			{
				towerSprite = new FSprite("minimap_tower_guarded");
			}
			else
			{
				towerSprite = new FSprite("minimap_tower_unguarded");
			}
			
			towerSprite.x = x;
			_minimapContainer.AddChild(towerSprite);
		}
		
		// Draw units.
		
		for (int i = 0; i < UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.unitList.Count; i++)
		{
			Unit unit = UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.unitList[i];

			// Units get no marker if they are at or before 0, at or past the far edge, dead,
			// inside a tower, or hidden. Units of a side other than GOOD or EVIL are also skipped
			// below.
			if (unit.positionInMetres.x <=0)
				continue;
			if (unit.positionInMetres.x >= UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.widthInMetres)
			 continue;
			if (unit.isDead)
				continue;
			if (unit is TowerGuardUnit && ((TowerGuardUnit)unit).isInTower) continue;
			if (!unit.isVisibleInMinimap) 
				continue;
			 
			float x = -120 + UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.unitList[i].positionInMetres.x * scale;
				
			FSprite miniatureSprite;
			
			if (UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.unitList[i].side == UnitAllegiance.GOOD)
			{
				miniatureSprite = new FSprite("minimap_good");
				miniatureSprite.x = x;
				_minimapContainer.AddChild(miniatureSprite);
			}
			else if (UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.unitList[i].side == UnitAllegiance.EVIL)
			{
				miniatureSprite = new FSprite("minimap_evil");
				miniatureSprite.x = x;
				_minimapContainer.AddChild(miniatureSprite);
			}
		}
		
		// Draw brackets that denote current view position.
		
		float w = 4f * scale;
		
		// The two brackets sit 4 m either side of the current view position, converted to minimap
		// units by the same scale.
		float x2 = -120 + UndeadInvasionBehaviour.INSTANCE.currentLevel.battlefield.currentViewPositionInMetres * scale;			
		
		FSprite leftBracket = new FSprite("minimap_bracket_left");		
		leftBracket.x = x2 - w;
		_minimapContainer.AddChild(leftBracket);

		FSprite rightBracket = new FSprite("minimap_bracket_right");	
		rightBracket.x = x2 + w;
		_minimapContainer.AddChild(rightBracket);		
	}
}
