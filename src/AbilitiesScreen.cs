/*
 * Builds the hero's ability grid and lets the player spend ability points to unlock or upgrade
 * abilities by dragging them into an upgrade slot. Each column holds one reputation level's
 * buttons; buttons above the current reputation get a red cross, and those not yet unlocked get a
 * lock. HandleMultiTouch follows the first touch: Began picks a button, Moved starts a drag once
 * past the dead zone, and Ended either drops through HandleDrop or opens an info dialog.
 * HandleDrop sets _selectedActionButton, which UpdateSelectedUI and
 * HandleUpgradeButtonSignalRelease read to show the cost and apply the upgrade to the save game.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using TouchPhase = UnityEngine.TouchPhase;
using Color = UnityEngine.Color;

public class AbilitiesScreen : BaseScreen, FMultiTouchableInterface
{  
	  /// <summary>
	  /// Duration passed to Go.to for every tween that moves a button between its home position and
	  /// the upgrade slot.
	  /// </summary>
	  protected const float TWEEN_DURATION = 0.2f;
	  /// <summary>
	  /// Distance in local units a touch must travel from its start before a drag begins; anything
	  /// shorter that ends inside the button counts as a tap.
	  /// </summary>
	  protected const float DRAG_DEAD_ZONE_SIZE = 10.0f;

    protected FContainer _actionButtonSlotLayer;
    protected FContainer _actionButtonLayer;

    /// <summary>
    /// Kept in step with _actionButtonAvailableList: index i in both lists refers to the same
    /// button, because CreateAndAddChildren always adds to both together.
    /// </summary>
    protected List<ActionButton> _actionButtonList;
    protected List<Boolean> _actionButtonAvailableList;

    /// <summary>
    /// Grid position of each button, keyed by button id; Dictionary.Add throws if two buttons share
    /// an id.
    /// </summary>
    protected Dictionary<int, Vector2> _actionButtonHomePositionDictionary;

    /// <summary>
    /// The running tween per button id, so TweenActionButton can finish an old tween before
    /// starting a new one on the same button.
    /// </summary>
    protected Dictionary<int, GoTween> _actionButtonTweenDictionary;

    /// <summary>
    /// Button currently placed in the upgrade slot, or null when the slot is empty.
    /// </summary>
    protected ActionButton _selectedActionButton;
    protected FSprite _upgradeSlotSprite;
    protected MagicSparkParticleManager _magicSparkManager;

    protected FLabel _abilityPointLabel;
    protected FLabel _upgradeLabel;
	  protected ChangeElementButton _upgradeButton;

    /// <summary>
    /// Touch state for the current gesture; StopDragging clears the button and the drag flag when
    /// the touch ends or is cancelled.
    /// </summary>
    protected ActionButton _touchActionButton;
    protected Vector2 _touchStartPosition;
    protected Vector2 _touchPosition;
    protected Boolean _isTouchActionButtonDraggable;
    /// <summary>
    /// Set when a drag begins, true if the button started at or below y -96, which is the slot row.
    /// </summary>
    protected Boolean _isDraggedFromActionBar;
    protected Boolean _isDraggingStarted;

    public AbilitiesScreen()
    {}

    public override void Init ()
    {
        _actionButtonList = new List<ActionButton>();
        _actionButtonAvailableList = new List<Boolean>();
        _actionButtonHomePositionDictionary = new Dictionary<int, Vector2>();
        _actionButtonTweenDictionary = new Dictionary<int, GoTween>();
    }

    public override void CreateAndAddChildren ()
    {
        // Draws REPUTATION_LEVEL_COUNT + 1 background tiles 64 units apart, starting at x -224;
        // for example, tile 1 sits at -160.
        for (int i = 0; i < SaveGame.REPUTATION_LEVEL_COUNT + 1; i++)
        {
            FSprite chainmailSprite = new FSprite("bg_chainmail");
            chainmailSprite.x = -256.0f + (i * 64.0f) + 32.0f;
 
            AddChild(chainmailSprite);
        }
 
        FSprite actionBarSprite = new FSprite("ability_bar");
        actionBarSprite.y = -120.0f;
		
        AddChild(actionBarSprite);

        _actionButtonSlotLayer = new FContainer();
        AddChild(_actionButtonSlotLayer);

        // Created here but added to the screen last, so buttons and sparks draw above every other
        // child.
        _actionButtonLayer = new FContainer();

        // Add action buttons.
        for (int c = 0; c < SaveGame.REPUTATION_LEVEL_COUNT; c++)
        {
            for (int r = 0; r < ActionButtons.ACTION_BUTTON_ROWS; r++)
            {
                // Looks up the id for this hero, column and row. When GetActionButton returns
                // null, the cell gets no button and no slot sprite, and the parallel lists stay
                // aligned.
                int actionButtonId = ActionButtons.HERO_ACTION_BUTTONS[UndeadInvasionBehaviour.INSTANCE.saveGame.hero, c, r];
                ActionButton heroActionButton = ActionButtons.GetActionButton(actionButtonId);
                if (heroActionButton != null)
                {
                    heroActionButton.isEnabled = false;
                    heroActionButton.level = UndeadInvasionBehaviour.INSTANCE.saveGame.GetActionLevel(actionButtonId);
                    heroActionButton.renderFlags = ActionButton.RenderFlag.BUTTON | ActionButton.RenderFlag.LEVEL_ICONS;

                    // The column index doubles as the required reputation level: column c is
                    // available once reputationLevel >= c.
                    Boolean isAvailable = UndeadInvasionBehaviour.INSTANCE.saveGame.reputationLevel >= c;
                    if (!isAvailable)
                    {
                        heroActionButton.renderFlags |= (ActionButton.RenderFlag.STATUS_ICON | ActionButton.RenderFlag.INACTIVE_ICON_TINT);
                        heroActionButton.statusIconSprite.SetElementByName("cross");
                        heroActionButton.statusIconSprite.color = Color.red;
                        heroActionButton.statusIconSprite.scale = 0.4f;
                    }
                    else
                    {
                        // Only available buttons are checked for unlock, so the red cross takes
                        // priority over the lock icon.
                        Boolean isUnlocked = UndeadInvasionBehaviour.INSTANCE.saveGame.IsActionUnlocked(heroActionButton.id);
                        if (!isUnlocked)
                        {
                            heroActionButton.renderFlags |= ActionButton.RenderFlag.STATUS_ICON;
                            heroActionButton.statusIconSprite.SetElementByName("lock");
                            heroActionButton.statusIconSprite.color = Color.red;
                            heroActionButton.statusIconSprite.scale = 0.4f;
                        }
                    }

                    // Grid layout: c=0 gives x -192 and c=3 gives x 0; r=0 gives y 74, r=1 gives y
                    // 10, and r=2 gives y -54.
                    float posX = -192.0f + (((float)c) * 64);
                    float posY = 10.0f + (64.0f - ((float)r * 64));

                    heroActionButton.container.x = posX;
                    heroActionButton.container.y = posY;

                    _actionButtonLayer.AddChild(heroActionButton.container);

                    _actionButtonList.Add(heroActionButton);
                    _actionButtonAvailableList.Add(isAvailable);

                    // Stored so HandleDrop can tween the button back here.
                    _actionButtonHomePositionDictionary.Add(heroActionButton.id, new Vector2(posX, posY));

                    // Create button slot.
                    FSprite buttonSlotSprite = new FSprite(heroActionButton.buttonElementName + "_disabled");
                    buttonSlotSprite.x = posX;
                    buttonSlotSprite.y = posY;
                    _actionButtonSlotLayer.AddChild(buttonSlotSprite);
                }
            }
        }
        
        // Action dropzone.
        _magicSparkManager = new MagicSparkParticleManager();
        _magicSparkManager.x = -16;
        _magicSparkManager.y = -112;
        // Lives in the button layer, so explosions draw above the slots;
        // HandleUpgradeButtonSignalRelease fires one at its local origin.
        _actionButtonLayer.AddChild(_magicSparkManager);

        // Upgrade slot at (0, -128), the same point HandleDrop tweens a dropped button to;
        // HandleDrop switches its sprite between the enabled and disabled looks.
        _upgradeSlotSprite = new FSprite("button_fancy_disabled");
        _upgradeSlotSprite.x = 0.0f;
        _upgradeSlotSprite.y = -128.0f;
        _actionButtonSlotLayer.AddChild(_upgradeSlotSprite);

        FLabel titleLabel = UIConstants.LargeLabel("Unlock and Upgrade Abilities");
        titleLabel.y = 144.0f;
        AddChild(titleLabel);

        FLabel hintLabel = UIConstants.SmallLabel("Tap abilities to read about them. Drag and drop into the upgrade slot to unlock or upgrade.");
        hintLabel.y = 124.0f;
        AddChild(hintLabel);

        FLabel ability2Label = UIConstants.SmallLabel("Unlock/upgrade slot.");
        ability2Label.y = -90.0f;
        AddChild(ability2Label);

        // Back button.
        ChangeElementButton backButton = new ChangeElementButton("button_round_small", "button_round_small_pressed");
        backButton.x = -240.0f;
        backButton.y = 144.0f;
        backButton.SignalRelease += new Action<Button>(HandleBackButtonSignalRelease);
        AddChild(backButton);

        FSprite backArrowSprite = new FSprite("arrow_back");
        backArrowSprite.x = backButton.x;
        backArrowSprite.y = backButton.y;
        backArrowSprite.scale = 0.4f;
        AddChild(backArrowSprite);
    
        // Star.
        FSprite starSprite = new FSprite("star");
        starSprite.x = -192.0f;
        starSprite.y = -128.0f;
        AddChild(starSprite);
        
        // Shows the save game's ability points; UpdateSelectedUI refreshes it after every
        // selection or upgrade.
        _abilityPointLabel = UIConstants.LargeLabel((UndeadInvasionBehaviour.INSTANCE.saveGame.actionPoints).ToString());
        _abilityPointLabel.x = starSprite.x;
        _abilityPointLabel.y = starSprite.y - 1;
        AddChild(_abilityPointLabel);

        FLabel availableLabel = UIConstants.MediumLabel("Available\nability\npoints.");
        availableLabel.x = -125.0f;
        availableLabel.y = -128.0f;
        AddChild(availableLabel);

        // Upgrade button.
        _upgradeButton = new ChangeElementButton("button_upgrade", "button_upgrade_pressed");
        _upgradeButton.x = 192.0f;
        _upgradeButton.y = -128.0f;
        _upgradeButton.SignalRelease += new Action<Button>(HandleUpgradeButtonSignalRelease);
        // Hidden until a button is selected; UpdateSelectedUI toggles both the button and the
        // label.
        _upgradeButton.isVisible = false;
        AddChild(_upgradeButton);

        _upgradeLabel = UIConstants.MediumLabel(string.Empty);
        _upgradeLabel.x = 125.0f;
        _upgradeLabel.y = -128.0f;
        _upgradeLabel.isVisible = false;
        AddChild(_upgradeLabel);

        AddChild(_actionButtonLayer);
    }

    public override void HandleAddedToStage ()
    {
        base.HandleAddedToStage ();

        // Touches are received only while the screen is on stage; HandleRemovedFromStage removes
        // the target again.
        Futile.touchManager.AddMultiTouchTarget(this);
    }

    public override void HandleRemovedFromStage ()
    {
        base.HandleRemovedFromStage ();

        Futile.touchManager.RemoveMultiTouchTarget(this);
    }

    public override void HandleUpdate ()
    {
        float seconds = UnityEngine.Time.deltaTime;

        // Per-frame update of every grid button and the spark effect, using Unity's frame delta
        // time.
        for (int i = 0; i < _actionButtonList.Count; i++)
        {
            _actionButtonList[i].Update(seconds);
        }

        _magicSparkManager.Update(seconds);
    }

    public void HandleMultiTouch(FTouch[] touches)
    {
        // Ignores touches while a dialog is open, so taps on the info dialog don't start drags
        // underneath it.
        if (UndeadInvasionBehaviour.INSTANCE.IsDialogOpen())
        {
            return;
        }

        // Only the first touch is used; it is converted to local coordinates so it can be compared
        // with button positions and the slot's y range.
        _touchPosition = this.GlobalToLocal(touches[0].position);

        // Began: Check if touch is inside one of the action buttons.
        if (touches[0].phase == TouchPhase.Began)
        {
            // The first button containing the touch wins. Unavailable buttons can still be tapped
            // for info, but they are marked as not draggable.
            for (int i = 0; i < _actionButtonList.Count; i++)
            {
                if(_actionButtonList[i].button.IstouchInside(touches[0])){
                    _touchActionButton = _actionButtonList[i];
                    _touchStartPosition = new Vector2(_touchPosition.x, _touchPosition.y);

                    if (_actionButtonAvailableList[i])
                    {
                        _isTouchActionButtonDraggable = true;
                    }
                    else
                    {
                        _isTouchActionButtonDraggable = false;
                    }
                    break;
                }
            }
        }

        // Move/dragging.
        if ((_touchActionButton != null) && (touches[0].phase == TouchPhase.Moved))
        {
            // A drag starts only once per gesture and only for available buttons. For example, a
            // move of 8 units stays a tap, while 12 units starts a drag.
            if ((!_isDraggingStarted) && _isTouchActionButtonDraggable)
            {
                float distance = Vector2Utils.DistanceBetweenPoints(_touchStartPosition, _touchPosition);
                if (distance > DRAG_DEAD_ZONE_SIZE)
                {
                    _isDraggingStarted = true;

                    // A button at or below y -96 is the one in the upgrade slot, so dragging it
                    // out clears the selection and hides the upgrade controls.
                    _isDraggedFromActionBar = (_touchActionButton.container.y <= (-96.0));

                    if (_isDraggedFromActionBar)
                    {
                        _selectedActionButton = null;
                        UpdateSelectedUI();
                    }

                    // Removing and re-adding the container puts it last in the layer, so the
                    // dragged button draws over the others.
                    _touchActionButton.container.RemoveFromContainer();
                    _actionButtonLayer.AddChild(_touchActionButton.container);
                }
            }

            if (_isDraggingStarted)
            {
                // While dragging, the button's centre follows the finger.
                _touchActionButton.container.x = _touchPosition.x;
                _touchActionButton.container.y = _touchPosition.y;
            }
        }

        // End: Dropping or showing info.
        if ((_touchActionButton != null) && (touches[0].phase == TouchPhase.Ended || touches[0].phase == TouchPhase.Canceled))
        {
            if (_isDraggingStarted)
            {
                // A drag always ends in HandleDrop, which places the button in the slot or sends
                // it home.
                HandleDrop();
                StopDragging();
            }
            else
            {
                // A tap shows info only if the finger lifts inside the same button; cancelled
                // touches show nothing.
                if (touches[0].phase == TouchPhase.Ended && _touchActionButton.button.IstouchInside(touches[0]))
                {
                    // Prepare UI dialog content.
                    StringBuilder sb = new StringBuilder();
                    // Builds dialog markup: a title pagelet with spaces in the name replaced by
                    // underscores, the button image, then the description.
                    sb.Append("<pagelet name=\"title\" classname=\"HeadingPagelet\" label=\"");
                    sb.Append(_touchActionButton.name.Replace(" ", "_"));
                    sb.Append("\"></pagelet>");

                    sb.Append("<img src=\"");
                    sb.Append(_touchActionButton.buttonElementName);
                    sb.Append("\" width=\"35%\" style=\"top_left\"></img>");

                    sb.Append(_touchActionButton.GetDescription());

                    // Lists upgrades not yet owned: at level 0 both the silver and gold upgrades
                    // appear, and at level 1 only the gold one.
                    if(_touchActionButton.level < 2){
                        sb.Append("<pagelet name=\"up\" classname=\"HeadingPagelet\" label=\"Upgrades\"></pagelet>");

                        if(_touchActionButton.level < 1){
                            sb.Append("<img src=\"star_silver\" width=\"17%\" style=\"top_left\"></img>");
                            sb.Append(_touchActionButton.GetUpgradeDescription(1));
                            sb.Append("<cr>");
                        }
                  
                        sb.Append("<img src=\"star_gold\" width=\"17%\" style=\"top_left\"></img>");
                        sb.Append(_touchActionButton.GetUpgradeDescription(2));
                        sb.Append("<cr>");
                    }

                    // Warn user if ability is not unlocked due to reputation level.
                    Boolean isHeroActionButton = false;
                    int reputationLevel = 0;
                    for (int c = 0; ((c < SaveGame.REPUTATION_LEVEL_COUNT) && (!isHeroActionButton)); c++)
                    {
                        for (int r = 0; ((r < ActionButtons.ACTION_BUTTON_ROWS) && (!isHeroActionButton)); r++)
                        {
                            int actionButtonId = ActionButtons.HERO_ACTION_BUTTONS[UndeadInvasionBehaviour.INSTANCE.saveGame.hero, c, r];
                            if (actionButtonId == _touchActionButton.id)
                            {
                                reputationLevel = c;
                                isHeroActionButton = true;
                            }
                        }
                    }

                    // If the button was not found, reputationLevel stays 0 and no warning is
                    // added.
                    if (reputationLevel > UndeadInvasionBehaviour.INSTANCE.saveGame.reputationLevel)
                    {
                        sb.Append("<pagelet name=\"warn\" classname=\"IlluminatedLetterPagelet\" letter=\"!\" bg=\"illuminated_letter_red\" width=\"22%\" style=\"top_left\"></pagelet>");
                        sb.Append("<p>Ability requires a minimum reputation level of '");
                        sb.Append(SaveGame.REPUTATION_LEVEL_NAMES[reputationLevel]);
                        sb.Append("'.</p>");
                    }

                    // The new dialog makes IsDialogOpen true, so HandleMultiTouch ignores touches
                    // until it closes.
                    UndeadInvasionDialog undeadInvasionDialog = new UndeadInvasionDialog();
                    undeadInvasionDialog.LoadContent(sb.ToString());
                    UndeadInvasionBehaviour.INSTANCE.ShowDialog(undeadInvasionDialog);
                }
            }

            // Resets the touch state on every end or cancel, whether or not a drag happened.
            StopDragging();
        }
    }

    protected void StopDragging()
    {
        // _isTouchActionButtonDraggable is not cleared here; the next Began touch on a button sets
        // it again.
        _touchActionButton = null;
        _isDraggingStarted = false;
    }

    protected void HandleBackButtonSignalRelease(Button button)
    {
	    	// Returns to the home screen.
	    	UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
    }

	  protected void HandleUpgradeButtonSignalRelease(Button button)
    {
        // Needs a selected button; the upgrade button is shown and enabled only by
        // UpdateSelectedUI when one is selected and affordable.
        int currentLevel = UndeadInvasionBehaviour.INSTANCE.saveGame.GetActionLevel(_selectedActionButton.id);

        int requiredPoints = 0;
        // Cost table, the same as in UpdateSelectedUI: locked costs 1, level 0 costs 2, level 1
        // costs 3, and level 2 is the maximum, marked by -1.
        if (currentLevel == 2)
        {
            _upgradeLabel.UpdateText("At\nmaximum\nlevel!");
            requiredPoints = -1;
        }
        else if (currentLevel == 1)
        {
            _upgradeLabel.UpdateText("Required\npoints:\n3");
            requiredPoints = 3;
        }
        else if (currentLevel == 0)
        {
            _upgradeLabel.UpdateText("Required\npoints:\n2");
            requiredPoints = 2;
        }
        else if (currentLevel == ActionButton.LEVEL_LOCKED)
        {
            _upgradeLabel.UpdateText("Required\npoints:\n1");
            requiredPoints = 1;
        }

        // Spends points only when affordable. For example, level 0 with 2 points passes, becomes
        // level 1, and leaves 0 points.
        if ((requiredPoints != -1) && (requiredPoints <= UndeadInvasionBehaviour.INSTANCE.saveGame.actionPoints) )
        {
            if (currentLevel == ActionButton.LEVEL_LOCKED)
            {
                UndeadInvasionBehaviour.INSTANCE.saveGame.UnlockAction(_selectedActionButton.id);

                // Unlocking also puts the ability on the current action bar, but only while the
                // bar holds fewer than 7 entries.
                if (UndeadInvasionBehaviour.INSTANCE.saveGame.GetCurrentActionBar().Count < 7)
                {
                    UndeadInvasionBehaviour.INSTANCE.saveGame.AddToCurrentActionBar(_selectedActionButton.id);
                }
            }
            else if (currentLevel == 0)
            {
                UndeadInvasionBehaviour.INSTANCE.saveGame.SetActionLevel(_selectedActionButton.id, 1);

            }
            else if (currentLevel == 1)
            {
                UndeadInvasionBehaviour.INSTANCE.saveGame.SetActionLevel(_selectedActionButton.id, 2);
            }
            
            // After the level change, the cost is deducted, the button's level is re-read from the
            // save game, its lock icon is cleared, and the save is written.
            UndeadInvasionBehaviour.INSTANCE.saveGame.actionPoints -= requiredPoints;
            _selectedActionButton.level = UndeadInvasionBehaviour.INSTANCE.saveGame.GetActionLevel(_selectedActionButton.id);
            _selectedActionButton.renderFlags &= ~(ActionButton.RenderFlag.STATUS_ICON);
            Preferences.WriteAndCommitSaveGame(UndeadInvasionBehaviour.INSTANCE.saveGameIndex);

            _selectedActionButton.HighlightLevelIcon();
            _magicSparkManager.AddExplosion(0.0f, 0.0f, 10.0f, 40, false);
			      UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/upgraded_ability");

            // Refreshes the point count and the cost for the new level, which may now be maximum
            // or unaffordable.
            UpdateSelectedUI();
        }
    }

    protected void HandleDrop()
    {
        // Any drop below y -96 counts as a drop on the slot. A different button already in the
        // slot is sent home, and the dragged button tweens to (0, -128).
        if (_touchPosition.y < -96.0)
        {
            if ((_selectedActionButton != null) && (_selectedActionButton != _touchActionButton))
            {
                Vector2 selectedActionButtonHomePosition = GetActionButtonHomePosition(_selectedActionButton.id);

                GoTweenConfig tc1 = new GoTweenConfig();
                tc1.floatProp("x", selectedActionButtonHomePosition.x);
                tc1.floatProp("y", selectedActionButtonHomePosition.y);
                tc1.setEaseType(GoEaseType.QuadOut);

                TweenActionButton(_selectedActionButton, tc1);
            }

            GoTweenConfig tc2 = new GoTweenConfig();
            tc2.floatProp("x", 0.0f);
            tc2.floatProp("y", -128.0f);
            tc2.setEaseType(GoEaseType.QuadOut);

            TweenActionButton(_touchActionButton, tc2);

            _selectedActionButton = _touchActionButton;

            _upgradeSlotSprite.SetElementByName("button_fancy");

            UpdateSelectedUI();
        }
        else
        {
            // Dropped elsewhere, the button tweens back to its grid position and the slot sprite
            // shows as empty.
            Vector2 actionButtonHomePosition = GetActionButtonHomePosition(_touchActionButton.id);

            GoTweenConfig tc = new GoTweenConfig();
            tc.floatProp("x", actionButtonHomePosition.x);
            tc.floatProp("y", actionButtonHomePosition.y);
            tc.setEaseType(GoEaseType.QuadOut);

            TweenActionButton(_touchActionButton, tc);

            _upgradeSlotSprite.SetElementByName("button_fancy_disabled");
        }
    }

    /// <summary>
    /// TryGetValue leaves the default (0, 0) for an id that was never stored.
    /// </summary>
    protected Vector2 GetActionButtonHomePosition(int id)
    {
        Vector2 homePosition;
        _actionButtonHomePositionDictionary.TryGetValue(id, out homePosition);
        return homePosition;
    }

    /// <summary>
    /// Completes and destroys any running tween on this button first, so two tweens never fight
    /// over it and Add never meets an existing key.
    /// </summary>
    protected void TweenActionButton(ActionButton actionButton, GoTweenConfig tc)
    {
        GoTween previousTween = null;
        _actionButtonTweenDictionary.TryGetValue(actionButton.id, out previousTween);
        if (previousTween != null)
        {
            previousTween.complete();
            previousTween.destroy();
            _actionButtonTweenDictionary.Remove(actionButton.id);
        }

        GoTween tween = Go.to(actionButton.container, TWEEN_DURATION, tc);
        _actionButtonTweenDictionary.Add(actionButton.id, tween);
    }

    protected void UpdateSelectedUI()
    {

        // Rebuilds the point count and the upgrade controls from the save game and
        // _selectedActionButton.
        _abilityPointLabel.UpdateText(UndeadInvasionBehaviour.INSTANCE.saveGame.actionPoints.ToString());

        if (_selectedActionButton == null)
        {
            _upgradeButton.isVisible = false;
            _upgradeLabel.isVisible = false;
        }
        else
        {
            _upgradeLabel.isVisible = true;
            _upgradeButton.isVisible = true;

            int currentLevel = UndeadInvasionBehaviour.INSTANCE.saveGame.GetActionLevel(_selectedActionButton.id);

            int requiredPoints = 0;
            if (currentLevel == 2)
            {
                _upgradeLabel.UpdateText("At\nmaximum\nlevel!");
                requiredPoints = -1;
            }
            else if (currentLevel == 1)
            {
                _upgradeLabel.UpdateText("Required\npoints:\n3");
                requiredPoints = 3;
            }
            else if (currentLevel == 0)
            {
                _upgradeLabel.UpdateText("Required\npoints:\n2");
                requiredPoints = 2;
            }
            else if (currentLevel == ActionButton.LEVEL_LOCKED)
            {
                _upgradeLabel.UpdateText("Required\npoints:\n1");
                requiredPoints = 1;
            }

            // Disabled at maximum level or when unaffordable; for example, a cost of 3 with 2
            // points gives a red label and a disabled button.
            if ((requiredPoints == -1) || (requiredPoints > UndeadInvasionBehaviour.INSTANCE.saveGame.actionPoints))
            {
                _upgradeLabel.color = Color.red;
                _upgradeButton.SetElements("button_upgrade_disabled", "button_upgrade_disabled");
                _upgradeButton.isEnabled = false;
            }
            else
            {
                _upgradeLabel.color = Color.white;
                _upgradeButton.SetElements("button_upgrade", "button_upgrade_pressed");
                _upgradeButton.isEnabled = true;
            }
        }
    }
}
