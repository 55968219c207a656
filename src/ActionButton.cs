/*
 * Base class for an ability button. A subclass's Init supplies the name, element name, costs, uses
 * and recharge time, and the constructor then builds a layered Futile display: button, recharge
 * overlay, labels and icons. At play time DoAction checks readiness and gold, restarts the
 * recharge countdown, spends a use and gold through the ActionButtonBar's battlefield, and then
 * runs the subclass's DoSpecificAction. Update runs the countdown and the level-star highlight
 * each frame, and renderFlags decides which parts of the display are visible. The uses, level and
 * flag setters push changes straight into labels and sprites, so they rely on BuildContainer
 * having run.
 */
using UnityEngine;

public abstract class ActionButton
{
    /// <summary>
    /// Level values pick the star colour in the level setter: -1 black, 0 bronze, 1 silver, 2 gold.
    /// </summary>
    public const int LEVEL_LOCKED = -1;
    public const int LEVEL_ONE = 0;
    public const int LEVEL_TWO = 1;
    public const int LEVEL_THREE = 2;

    /// <summary>
    /// Bit flags combined with | into renderFlags; each power of two toggles one part of the
    /// display in ApplyRenderFlags.
    /// </summary>
    public const int RENDER_FLAG_GOLD = 1;
    public const int RENDER_FLAG_USES = 2;
    public const int RENDER_FLAG_STATUS_ICON = 4;
    public const int RENDER_FLAG_LEVEL_ICON = 8;
    public const int RENDER_FLAG_LABEL = 16;
    public const int RENDER_FLAG_RECHARGE = 32;
    public const int RENDER_FLAG_DISABLED = 64;

    // The flags above under AbilitiesScreen's names; BUTTON is none, the button is always drawn.
    public static class RenderFlag
    {
        public const int BUTTON = 0;
        public const int LEVEL_ICONS = RENDER_FLAG_LEVEL_ICON;
        public const int STATUS_ICON = RENDER_FLAG_STATUS_ICON;
        public const int INACTIVE_ICON_TINT = RENDER_FLAG_DISABLED;
    }

    /// <summary>
    /// Sentinel for maximumUses meaning no limit. remainingUses then holds -1 and is never
    /// decremented, so it never reaches the 0 that blocks isReady.
    /// </summary>
    protected const int UNLIMITED_USES = -1;

    protected int _id;
    protected string _name;
    protected bool _isEnabled;
    protected int _level;

    /// <summary>
    /// Owning bar; its battlefield supplies the gold checked and spent here. DoAction reads it
    /// without a null check, so it must be set before the button can fire.
    /// </summary>
    protected ActionButtonBar _actionButtonBar;

    protected FContainer _container;
    protected FContainer _buttonLayer;
    protected FContainer _rechargingLayer;
    protected FContainer _labelsLayer;
    protected string _buttonElementName;
    protected ChangeElementButton _button;
    protected ProgressBarFContainer _rechargingProgressBar;
    protected FSprite _rechargingFinishedFlashSprite;
    protected FLabel _costLabel;
    protected FLabel _usesLabel;
    protected FLabel _nameLabel;
    protected float _rechargeTime;
    /// <summary>
    /// Seconds left before the button is ready again; 0 means ready. Update counts it down.
    /// </summary>
    protected float _rechargeCountdown;
    protected int _maximumUses;
    protected int _remainingUses;
    protected int _goldCost;
    protected string _goldCostString;
    protected FSprite _levelIconSprite;
    protected FSprite _levelIconHighlightSprite;
    protected FSpriteAnimator _levelIconHighlightAnimator;
    protected FSprite _statusIconSprite;
    protected int _renderFlags;

    public abstract void Init();

    public abstract string GetDescription(int level);
    public abstract string GetUpgradeDescription(int level);

    protected abstract void DoSpecificAction();

    /// <summary>
    /// Init runs before BuildContainer, so a subclass must set _buttonElementName, _name, goldCost
    /// and the uses there, because BuildContainer reads them for sprites and label text. The
    /// default flags 1|2|32 = 35 show the gold label, the uses label and the recharge overlay.
    /// </summary>
    public ActionButton(int level = LEVEL_LOCKED)
    {
        _isEnabled = true;
        _level = level;
        _renderFlags = RENDER_FLAG_GOLD | RENDER_FLAG_USES | RENDER_FLAG_RECHARGE;

        Init();

        BuildContainer();
    }

    /// <summary>
    /// The three layers are added in draw order, so labels draw over the recharge overlay, which
    /// draws over the button.
    /// </summary>
    public virtual void BuildContainer()
    {
        _container = new FContainer();

        _buttonLayer = new FContainer();
        _rechargingLayer = new FContainer();
        _labelsLayer = new FContainer();
        _container.AddChild(_buttonLayer);
        _container.AddChild(_rechargingLayer);
        _container.AddChild(_labelsLayer);

        // Yellow halo added to the button layer before the button, so it sits behind it. It starts
        // transparent and Update flashes it when recharging ends.
        _rechargingFinishedFlashSprite = new FSprite("button_halo");
        _rechargingFinishedFlashSprite.alpha = 0;
        _rechargingFinishedFlashSprite.color = new Color(1, 1, 0.2f, 1);
        _buttonLayer.AddChild(_rechargingFinishedFlashSprite);

        // The pressed element is the base name plus "_pressed"; ApplyRenderFlags may later swap
        // the normal element for the "_disabled" variant.
        _button = new ChangeElementButton(_buttonElementName, _buttonElementName + "_pressed");
        _button.SignalRelease += HandleSignalRelease;
        _buttonLayer.AddChild(_button);

        _levelIconSprite = new FSprite("star_black");
        _levelIconSprite.x = -22;
        _levelIconSprite.y = 22;
        _labelsLayer.AddChild(_levelIconSprite);
        // Re-runs the level setter now that the star sprite exists, so its colour matches the
        // level passed to the constructor.
        level = _level;

        _levelIconHighlightSprite = new FSprite("star_highlight_14");
        _levelIconHighlightSprite.x = _levelIconSprite.x;
        _levelIconHighlightSprite.y = _levelIconSprite.y;
        _labelsLayer.AddChild(_levelIconHighlightSprite);
        // Skipped to its end so the highlight stays idle until HighlightLevelIcon rewinds it.
        _levelIconHighlightAnimator = new FSpriteAnimator(UIAnimations.STAR_HIGHLIGHT_ANIMATION, 1);
        _levelIconHighlightAnimator.SkipToEnd();
        _levelIconHighlightAnimator.target = _levelIconHighlightSprite;

        _statusIconSprite = new FSprite("tick");
        _statusIconSprite.x = 20;
        _statusIconSprite.y = 20;
        _statusIconSprite.scale = 0.4f;
        _labelsLayer.AddChild(_statusIconSprite);

        // A cost of 0 leaves the label empty; otherwise the label shows the number, e.g. a cost of
        // 50 shows "50".
        if (goldCost != 0)
        {
            _costLabel = UIConstants.SmallLabel(goldCost.ToString());
        }
        else
        {
            _costLabel = UIConstants.SmallLabel(string.Empty);
        }
        _costLabel.x = -20;
        _costLabel.y = -20;
        _labelsLayer.AddChild(_costLabel);

        // Unlimited uses leaves the label empty instead of showing -1.
        if (maximumUses != UNLIMITED_USES)
        {
            _usesLabel = UIConstants.SmallLabel(remainingUses.ToString());
        }
        else
        {
            _usesLabel = UIConstants.SmallLabel(string.Empty);
        }
        _usesLabel.x = 20;
        _usesLabel.y = -20;
        _labelsLayer.AddChild(_usesLabel);

        _nameLabel = UIConstants.SmallLabel(_name);
        _nameLabel.y = 30;
        _labelsLayer.AddChild(_nameLabel);

        // Half-transparent black overlay whose proportion comes from rechargeProportion, which is
        // 1 when no recharge time is set.
        _rechargingProgressBar = new ProgressBarFContainer("button_recharge_", 62);
        _rechargingProgressBar.alpha = 0.5f;
        _rechargingProgressBar.sprite.color = Color.black;
        _rechargingLayer.AddChild(_rechargingProgressBar);
        _rechargingProgressBar.SetProportion(rechargeProportion);

        // Applied last because it touches every label and sprite created above.
        ApplyRenderFlags();
    }

    public int id
    {
        get { return _id; }
        set { _id = value; }
    }

    public string name
    {
        get { return _name; }
        set { _name = value; }
    }

    /// <summary>
    /// Values outside -1 to 2 are stored but leave the star sprite unchanged. The setter needs
    /// _levelIconSprite, so it works only after BuildContainer has created it.
    /// </summary>
    public int level
    {
        get { return _level; }
        set
        {
            _level = value;

            if (_level == LEVEL_LOCKED)
            {
                _levelIconSprite.SetElementByName("star_black");
            }
            else if (_level == LEVEL_ONE)
            {
                _levelIconSprite.SetElementByName("star_bronze");
            }
            else if (_level == LEVEL_TWO)
            {
                _levelIconSprite.SetElementByName("star_silver");
            }
            else if (_level == LEVEL_THREE)
            {
                _levelIconSprite.SetElementByName("star_gold");
            }
        }
    }

    public FContainer container
    {
        get
        {
            return _container;
        }
    }

    public string buttonElementName
    {
        get { return _buttonElementName; }
        set { _buttonElementName = value; }
    }

    public Button button
    {
        get { return _button; }
    }

    public FSprite statusIconSprite
    {
        get
        {
            return _statusIconSprite;
        }
    }

    public bool isEnabled
    {
        get
        {
            return _isEnabled;
        }
        set
        {
            _isEnabled = value;
        }
    }

    /// <summary>
    /// Uses are checked first, then gold. A limited button with 0 uses left is disabled even with
    /// gold to spare, and a cost of 50 with 30 gold also disables it. Gold is not checked when no
    /// bar is attached. isEnabled only gates HandleSignalRelease; DoAction runs its own checks.
    /// </summary>
    public void CheckEnabled()
    {
        if (_maximumUses != UNLIMITED_USES && _remainingUses == 0)
        {
            isEnabled = false;
        }
        else if (_goldCost != 0 && actionButtonBar != null && actionButtonBar.battlefield.gold < _goldCost)
        {
            isEnabled = false;
        }
        else
        {
            isEnabled = true;
        }
    }

    public virtual string GetDescription()
    {
        return GetDescription(_level);
    }

    public ActionButtonBar actionButtonBar
    {
        get { return _actionButtonBar; }
        set { _actionButtonBar = value; }
    }

    /// <summary>
    /// Setting the time also sets the countdown to it, so the button starts out recharging; e.g. 10
    /// keeps it unready for 10 seconds of Update.
    /// </summary>
    public float rechargeTime
    {
        get { return _rechargeTime; }
        set
        {
            _rechargeTime = value;
            _rechargeCountdown = value;
        }
    }

    /// <summary>
    /// Fraction of the recharge done, from 0 to 1: with a time of 10 and 4 seconds left, 1 - 4/10 =
    /// 0.6. A time of 0 returns 1 to avoid dividing by zero.
    /// </summary>
    public float rechargeProportion
    {
        get
        {
            if (_rechargeTime == 0)
            {
                return 1;
            }
            return 1f - (_rechargeCountdown / _rechargeTime);
        }
    }

    /// <summary>
    /// Needs a finished countdown and uses not exhausted. Unlimited buttons hold -1 uses, which
    /// never equals 0. Gold is checked separately in DoAction.
    /// </summary>
    public bool isReady
    {
        get
        {
            if (_rechargeCountdown > 0)
            {
                return false;
            }
            if (remainingUses == 0)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Skips any remaining countdown and fills the bar at once, without the halo flash that Update
    /// plays.
    /// </summary>
    public void RechargeFully()
    {
        _rechargeCountdown = 0;
        _rechargingProgressBar.SetProportion(1);
    }

    /// <summary>
    /// Setting the maximum refills remainingUses to the same value, which also refreshes the uses
    /// label and the enabled state.
    /// </summary>
    public int maximumUses
    {
        get { return _maximumUses; }
        set
        {
            _maximumUses = value;
            remainingUses = value;
        }
    }

    /// <summary>
    /// When a limited button reaches 0, the recharge overlay is hidden, the disabled image is shown
    /// and the label turns red. Raising the uses again later leaves these flags as they are. The
    /// setter ends with CheckEnabled so isEnabled follows the new count.
    /// </summary>
    public int remainingUses
    {
        get { return _remainingUses; }
        set
        {
            _remainingUses = value;
            if (_usesLabel != null)
            {
                _usesLabel.UpdateText(_remainingUses.ToString());
            }
            if (_maximumUses != UNLIMITED_USES && _remainingUses == 0)
            {
                renderFlags &= ~(RENDER_FLAG_RECHARGE);
                renderFlags |= RENDER_FLAG_DISABLED;
                if (_usesLabel != null)
                {
                    _usesLabel.color = Color.red;
                }
            }
            CheckEnabled();
        }
    }

    public int goldCost
    {
        get { return _goldCost; }
        set
        {
            _goldCost = value;
        }
    }

    /// <summary>
    /// Same colour rule as the end of Update, but for a given battlefield: white when the gold
    /// covers the cost, red otherwise. A cost of 0 is always white here.
    /// </summary>
    public void UpdateGoldCostLabel(Battlefield battlefield)
    {
        if (_costLabel != null)
        {
            if (battlefield.gold >= _goldCost)
            {
                _costLabel.color = Color.white;
            }
            else
            {
                _costLabel.color = Color.red;
            }
        }
    }

    public virtual void Update(float seconds)
    {
        if (_rechargeCountdown > 0)
        {
            _rechargeCountdown -= seconds;
            // The countdown can step below 0 in one frame. It is clamped to 0, and the halo is set
            // to full alpha and tweened to 0 over 0.5 seconds.
            if (_rechargeCountdown <= 0)
            {
                _rechargeCountdown = 0;

                _rechargingFinishedFlashSprite.alpha = 1;
                GoTweenConfig tweenConfig = new GoTweenConfig();
                tweenConfig.floatProp("alpha", 0f, false);
                tweenConfig.setEaseType(GoEaseType.QuadOut);
                Go.to(_rechargingFinishedFlashSprite, 0.5f, tweenConfig);
            }
            else
            {
                // While still counting, the overlay follows rechargeProportion; e.g. a 10 s
                // recharge with 2.5 s left shows 0.75.
                _rechargingProgressBar.SetProportion(rechargeProportion);
            }
        }
        // Advances the star highlight animation that HighlightLevelIcon restarts.
        _levelIconHighlightAnimator.Update(seconds);

        // Recolours the cost label every frame so it tracks gold changes: red below the cost,
        // white otherwise. Free buttons and buttons without a bar are skipped.
        if (_goldCost != 0 && _actionButtonBar != null && _costLabel != null)
        {
            if (_actionButtonBar.battlefield.gold < _goldCost)
            {
                _costLabel.color = Color.red;
            }
            else
            {
                _costLabel.color = Color.white;
            }
        }
    }

    /// <summary>
    /// Presses are ignored while disabled; CheckEnabled sets that flag from uses and gold.
    /// </summary>
    protected virtual void HandleSignalRelease(Button button)
    {
        if (_isEnabled)
        {
            DoAction();
        }
    }

    /// <summary>
    /// Both readiness and gold are checked before anything is spent, so a rejected press changes
    /// nothing. After that the countdown restarts from rechargeTime, one use is taken if limited,
    /// gold is spent, and only then the subclass action runs. For example, 3 uses, a cost of 20 and
    /// 50 gold leave 2 uses and call GoldSpent(20).
    /// </summary>
    public virtual void DoAction()
    {
        if (!isReady)
        {
            return;
        }
        if (_actionButtonBar.battlefield.gold < _goldCost)
        {
            return;
        }

        _rechargeCountdown = rechargeTime;
        if (maximumUses != UNLIMITED_USES)
        {
            // Goes through the setter, so reaching 0 updates the label, flags and enabled state.
            remainingUses--;
        }
        if (goldCost != 0)
        {
            actionButtonBar.battlefield.GoldSpent(goldCost);
        }

        DoSpecificAction();
    }

    /// <summary>
    /// Every assignment reapplies all visibility at once, so add bits with | and clear them with
    /// &amp; ~, as remainingUses does.
    /// </summary>
    public int renderFlags
    {
        get
        {
            return _renderFlags;
        }
        set
        {
            _renderFlags = value;
            ApplyRenderFlags();
        }
    }

    /// <summary>
    /// GOLD shows the cost label, USES the uses label, STATUS_ICON the tick sprite, LEVEL_ICON the
    /// star and its highlight, LABEL the name label, and RECHARGE the overlay and halo. DISABLED
    /// hides nothing; it swaps the button's normal image for the "_disabled" element. All these
    /// objects come from BuildContainer.
    /// </summary>
    protected void ApplyRenderFlags()
    {
        if ((_renderFlags & RENDER_FLAG_GOLD) == RENDER_FLAG_GOLD)
        {
            _costLabel.isVisible = true;
        }
        else
        {
            _costLabel.isVisible = false;
        }

        if ((_renderFlags & RENDER_FLAG_USES) == RENDER_FLAG_USES)
        {
            _usesLabel.isVisible = true;
        }
        else
        {
            _usesLabel.isVisible = false;
        }

        if ((_renderFlags & RENDER_FLAG_STATUS_ICON) == RENDER_FLAG_STATUS_ICON)
        {
            _statusIconSprite.isVisible = true;
        }
        else
        {
            _statusIconSprite.isVisible = false;
        }

        if ((_renderFlags & RENDER_FLAG_LEVEL_ICON) == RENDER_FLAG_LEVEL_ICON)
        {
            _levelIconSprite.isVisible = true;
            _levelIconHighlightSprite.isVisible = true;
        }
        else
        {
            _levelIconSprite.isVisible = false;
            _levelIconHighlightSprite.isVisible = false;
        }

        if ((_renderFlags & RENDER_FLAG_LABEL) == RENDER_FLAG_LABEL)
        {
            _nameLabel.isVisible = true;
        }
        else
        {
            _nameLabel.isVisible = false;
        }

        if ((_renderFlags & RENDER_FLAG_DISABLED) == RENDER_FLAG_DISABLED)
        {
            _button.SetElements(_buttonElementName + "_disabled", _buttonElementName + "_pressed");
        }
        else
        {
            _button.SetElements(_buttonElementName, _buttonElementName + "_pressed");
        }

        if ((_renderFlags & RENDER_FLAG_RECHARGE) == RENDER_FLAG_RECHARGE)
        {
            _rechargingProgressBar.isVisible = true;
            _rechargingFinishedFlashSprite.isVisible = true;
        }
        else
        {
            _rechargingProgressBar.isVisible = false;
            _rechargingFinishedFlashSprite.isVisible = false;
        }
    }

    /// <summary>
    /// Rewinds the star highlight so Update plays it again from the start.
    /// </summary>
    public void HighlightLevelIcon()
    {
        _levelIconHighlightAnimator.Rewind();
    }
}
