/*
 * Defines the shared behaviour of every battlefield unit: stats, display layers, traits and timed
 * unit effects, and a per-frame state machine. The constructor runs the abstract Init, then builds
 * the display tree, then enters the default state. After that the battlefield drives each unit
 * through Update. Update ticks traits and effects, scales time by them, then targets, moves,
 * attacks, dies, fades and finally leaves. Hits go from Hit on the attacker to TakeHit on the
 * target, then to ReduceHealth, which can set DYING. The effect list is shared by the damage and
 * time getters, the tint, the icons and targeting, and each change to it refreshes the tint and
 * icons.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/**
 * Base class for units in a battlefield.
 */
public abstract class Unit
{
    /// <summary>
    /// Movement sign per direction, indexed by the direction's integer value: index 0 moves toward
    /// larger x, index 1 toward smaller x.
    /// </summary>
    public static int[] DIRECTION_DX = {1, -1};

    /// <summary>
    /// Each sound table below is picked from uniformly by PlayTakeHitSound, so adding an entry
    /// widens the random choice with no other change.
    /// </summary>
    protected static string[] SOUND_EFFECTS_BLADED = {
        "sounds/bladed_hit_2"
    };

    protected static string[] SOUND_EFFECTS_BLADED_ARMOUR = {
        "sounds/sword_armour_1",
        "sounds/sword_armour_2",
        "sounds/sword_armour_3"
    };

    protected static string[] SOUND_EFFECTS_BLUNT = {
        "sounds/blunt_hit_1",
        "sounds/blunt_hit_2"
    };

    protected static string[] SOUND_EFFECTS_MALE_DEATH = {
        "sounds/male_death_1",
        "sounds/male_death_2",
        "sounds/male_death_3"
    };

    protected static string[] SOUND_EFFECTS_FEMALE_DEATH = {
        "sounds/female_death_1",
        "sounds/female_death_2"
    };

    protected static string[] SOUND_EFFECTS_ARROW_HIT = {
        "sounds/arrow_hit_1",
        "sounds/arrow_hit_2"
    };

    protected static string[] SOUND_EFFECTS_ZOMBIE_GROAN = {
        "sounds/zombie_groan_1",
        "sounds/zombie_groan_2",
        "sounds/zombie_groan_3"
    };

    /// <summary>
    /// Base y in metres for each path index 0..3; the path setter subtracts 0.4 from the chosen
    /// entry.
    /// </summary>
    public static float[] PATH_Y = {3.35f, 3.50f, 3.65f, 3.80f};
    
    /// <summary>
    /// Shared across all units; GetRandomPath advances it so units spawned in a row spread across
    /// paths.
    /// </summary>
    protected static int _lastRandomPath;

    /// <summary>
    /// Seconds the DECOMPOSING fade lasts, and also the divisor that maps the remaining countdown
    /// to alpha.
    /// </summary>
    public const float DECOMPOSING_TIME = 3.0f;

    /// <summary>
    /// SetRank clamps to this value.
    /// </summary>
    public const int MAX_RANK = 6;
    public const int MIN_PATH = 0;
    /// <summary>
    /// Used in GetRandomPath as the exclusive upper bound of the random step and as the wrap
    /// amount, which keeps random paths in 0..NORMAL_MAX_PATH.
    /// </summary>
    public const int MAX_PATH = 3;

    public const int HERO_PATH = 1;

    public const int TOWER_GUARD_PATH = 0;
    public const int NORMAL_MAX_PATH = 2;
    public const int FOREGROUND_PATH = 3;

    /// <summary>
    /// Root display node holding four child layers. BuildContainer adds them in field order, so
    /// layers later in the list draw above earlier ones.
    /// </summary>
    protected FContainer _container;
    protected FContainer _unitLayer;
    protected FContainer _embeddedProjectileLayer;
    protected FContainer _unitEffectOverlayLayer;
    protected FContainer _healthBarLayer;

    /// <summary>
    /// Average tint of all active effects, rebuilt by CalculateUnitEffectAdditiveColor and pushed
    /// to the sprite by ApplyUnitEffectAdditiveColor.
    /// </summary>
    protected Color _unitEffectAdditiveColor;

    protected Battlefield _battlefield;
    
    // Basic state
    protected UnitAllegiance _side;
    protected UnitDirection _direction;
    protected UnitState _state;
    /// <summary>
    /// The state the unit returns to when it loses its target or an effect stops its attack; Halt
    /// and Advance switch it between STANDING and MOVING.
    /// </summary>
    protected UnitState _defaultState;

    // Base stats
    protected int _maxHealth;
    protected int _health;
    /// <summary>
    /// Defaults to 1 unless Init or a caller changes it.
    /// </summary>
    protected int _weight = 1;

    // Below base stats
    protected float _speed;
    private Vector2 _positionInMetres;
    /// <summary>
    /// The x held before the last SetPositionInMetres, so the change in x since the last move can
    /// be found.
    /// </summary>
    protected float _previousXInMetres;
    protected int _path;
    protected float _maximumAttackRange;
    protected float _minimumAttackRange;
    protected int _damage;
    protected float _hittingDelay;
    protected Unit _attackTarget;
    protected bool _isAttackable;
    protected bool _isKnockbackable;
    protected bool _isFearable;
    protected bool _isAbleToHaveEmbeddedProjectiles;
    protected bool _isVisibleInMinimap;
    protected bool _isArmoured;
    protected bool _isHealable;

    protected UnitAttackType _attackType;
    protected UnitBloodType _bloodType;
    
    // Moment-to-moment gameplay state
    protected float _hittingCountdown;
    protected float _decomposingCountdown;

    // Animators
    protected FSpriteAnimator _movingAnimator;
    protected FSpriteAnimator _attackingAnimator;
    protected FSpriteAnimator _specialAnimator;
    protected FSpriteAnimator _dyingAnimator;
    protected FSpriteAnimator _currentAnimator;

    protected FSprite _mainSprite;

    protected FContainer _healthBarContainer;
    protected ProgressBarFContainer _healthProgressBar;
    protected FContainer _unitEffectIconContainer;
    /// <summary>
    /// De-duplicated icon names built from the effect list, so two effects sharing an icon show it
    /// once.
    /// </summary>
    protected List<string> _unitEffectIconList = new List<string>();

    protected List<Trait> _traitList;
    protected List<UnitEffect> _unitEffectList;
    
    protected bool _isControllable;

    protected int _rank;
    protected FSprite _rankSprite;

    /// <summary>
    /// The order matters: flags and path are set first, and Init must then set side, stats,
    /// animators and defaultState. BuildContainer reads _side to pick the health bar colours. The
    /// closing state assignment rewinds the animator for the default state, so that animator must
    /// exist by then.
    /// </summary>
    public Unit(Battlefield battlefield)
    {
        _battlefield = battlefield;

        _traitList = new List<Trait>();
        _unitEffectList = new List<UnitEffect>();
        
        _positionInMetres = new Vector2();
        isAttackable = true;
        isKnockbackable = true;
        isFearable = true;
        isControllable = true;
        isAbleToHaveEmbeddedProjectiles = true;
        isVisibleInMinimap = true;
        isHealable = true;

        path = GetRandomPath();

        Init();
        BuildContainer();

        state = defaultState;
    }

    protected abstract void Init();

    /// <summary>
    /// Builds the display tree. It calls BuildAndAddHealthBar and UpdateUnitEffectIcons, which both
    /// need _healthBarLayer and the effect list to exist, so the layers are created first.
    /// </summary>
    protected virtual void BuildContainer()
    {
        _container = new FContainer();
        _unitLayer = new FContainer();
        _embeddedProjectileLayer = new FContainer();
        _unitEffectOverlayLayer = new FContainer();
        _healthBarLayer = new FContainer();
		
		_container.AddChild(_unitLayer);
		_container.AddChild(_embeddedProjectileLayer);
		_container.AddChild(_unitEffectOverlayLayer);
		_container.AddChild(_healthBarLayer);
		
        BuildAndAddHealthBar();
        UpdateUnitEffectIcons();
    }

    /// <summary>
    /// The health bar sits 35 units up inside the health bar layer, and the effect icons sit 9
    /// units above its origin. SetRank later adds rank sprites to this same container, so rank and
    /// icons disappear together with it on death.
    /// </summary>
    protected virtual void BuildAndAddHealthBar()
    {
        _healthBarContainer = new FContainer();
        if (_side == UnitAllegiance.GOOD)
        {
            _healthProgressBar = new SmoothProgressBarFContainer("good_health_", 40, "good_health_background");
        }
        else
        {
            _healthProgressBar = new SmoothProgressBarFContainer("health_", 40, "health_background");
        }
        _healthProgressBar.SetProportion(1.0f);
        _healthProgressBar.shader = FShader.AdditiveColor;
        _healthProgressBar.color = Color.black;

        _healthBarContainer.y = 35;
        _healthBarContainer.AddChild(_healthProgressBar);
        
        _healthBarLayer.AddChild(_healthBarContainer);

        // Build the unit effect icon container
        _unitEffectIconContainer = new FContainer();
        _unitEffectIconContainer.y = 9;
        _healthBarContainer.AddChild(_unitEffectIconContainer);
    }

    /// <summary>
    /// Rebuilds every icon sprite from scratch. Null icon names and repeated names are skipped, and
    /// the rest are laid out 9 units apart and centred on x = 0.
    /// </summary>
    protected virtual void UpdateUnitEffectIcons()
    {
        // Remove all icons
        _unitEffectIconContainer.RemoveAllChildren();
        _unitEffectIconList.Clear();

        // Add new icons
        for (int i = 0; i < _unitEffectList.Count; i++)
        {
            string iconElementName = _unitEffectList[i].GetIconElementName();
            if (iconElementName != null && !_unitEffectIconList.Contains(iconElementName))
            {
                _unitEffectIconList.Add(iconElementName);
            }
        }

        // Get the centre
        float halfOfTotalWidth = 9 * _unitEffectIconList.Count * 0.5f;

        // Update the sprites
        for (int i = 0; i < _unitEffectIconList.Count; i++)
        {
            FSprite unitEffectIcon = new FSprite(_unitEffectIconList[i]);

            unitEffectIcon.x = -halfOfTotalWidth + 4.5f + i * 9;
            _unitEffectIconContainer.AddChild(unitEffectIcon);
        }
    }

    public FContainer container
    {
        get
        {
            return _container;
        }
    }

    public Battlefield battlefield
    {
        get
        {
            return _battlefield;
        }
    }

    public UnitAllegiance side
    {
        get
        {
            return _side;
        }
        set
        {
            _side = value;
        }
    }

    /// <summary>
    /// Setting the maximum also refills health to that value. It writes the field directly, so the
    /// health bar proportion is not refreshed here.
    /// </summary>
    public int maxHealth
    {
        get
        {
            return _maxHealth;
        }
        set
        {
            _maxHealth = value;
            _health = value;
        }
    }

    public int health
    {
        get
        {
            return _health;
        }
        // Values above the maximum are clamped, values below zero are kept, and the bar shows the
        // resulting fraction, e.g. 30 of 40 gives 0.75.
        set
        {
            _health = value;
            if (_health > _maxHealth)
            {
                _health = _maxHealth;
            }

            if (_healthProgressBar != null)
            {
                float newProportion = _health / (float) _maxHealth;
                _healthProgressBar.SetProportion(newProportion);
            }
        }
    }

    public bool isAttackable
    {
        get
        {
            return _isAttackable;
        }
        set
        {
            _isAttackable = value;
        }
    }
    
    public bool isKnockbackable
    {
        get
        {
            return _isKnockbackable;
        }
        set
        {
            _isKnockbackable = value;
        }
    }
    
    public bool isFearable
    {
        get
        {
            return _isFearable;
        }
        set
        {
            _isFearable = value;
        }
    }
    
    public bool isControllable
    {
        get
        {
            return _isControllable;
        }
        set
        {
            _isControllable = value;
        }
    }

    public bool isHealable
    {
        get
        {
            return _isHealable;
        }
        set
        {
            _isHealable = value;
        }
    }

    public int path
    {
        get
        {
            return _path;
        }
        // Moves the unit onto the path's lane height: path 1 gives 3.50 - 0.4 = 3.10 m. An index
        // outside 0..3 throws IndexOutOfRangeException.
        set
        {
            _path = value;
            _positionInMetres.y = PATH_Y[_path];
            _positionInMetres.y -= 0.4f;
        }
    }

    public Vector2 positionInMetres
    {
        get
        {
            return _positionInMetres;
        }
    }

    /// <summary>
    /// Records the old x before overwriting, so previousXInMetres always reflects the position from
    /// before the most recent move.
    /// </summary>
    public void SetPositionInMetres(float x, float y)
    {
        _previousXInMetres = _positionInMetres.x;
        
        _positionInMetres.x = x;
        _positionInMetres.y = y;
    }

    /// <summary>
    /// Sets both current and previous x to the same value, so a newly placed unit shows no movement
    /// since its last position.
    /// </summary>
    public void SetInitialPositionInMetres(float x)
    {
        _previousXInMetres = x;
        
        _positionInMetres.x = x;
    }

    public void SetPositionInMetres(float x)
    {
        SetPositionInMetres(x, _positionInMetres.y);
    }

    public float previousXInMetres
    {
        get
        {
            return _previousXInMetres;
        }
        set
        {
            _previousXInMetres = value;
        }
    }

    public UnitDirection direction
    {
        get
        {
            return _direction;
        }
        set
        {
            _direction = value;
        }
    }

    public float speed
    {
        get
        {
            return _speed;
        }
        set
        {
            _speed = value;
        }
    }

    public float maximumAttackRange
    {
        get
        {
            return _maximumAttackRange;
        }
        set
        {
            _maximumAttackRange = value;
        }
    }
    
    public float minimumAttackRange
    {
        get
        {
            return _minimumAttackRange;
        }
        set
        {
            _minimumAttackRange = value;
        }
    }

    /// <summary>
    /// Each active effect transforms the running value in list order, so with several effects the
    /// result depends on the order they were added. The setter stores only the base damage.
    /// </summary>
    public int damage
    {
        get
        {
            // Get the damage after all unit effects have been applied
            int adjustedDamage = _damage;
            for (int i = 0; i < unitEffectList.Count; i++)
            {
                UnitEffect unitEffect = unitEffectList[i];
                adjustedDamage = unitEffect.GetAdjustedDamage(adjustedDamage);
            }

            return adjustedDamage;
        }
        set
        {
            _damage = value;
        }
    }

    public UnitAttackType attackType
    {
        get
        {
            return _attackType;
        }
        set
        {
            _attackType = value;
        }
    }

    /// <summary>
    /// Every assignment runs the animation set-up, even when the new value equals the current
    /// state. For DYING, the battlefield is told before _state changes, so during UnitDied the unit
    /// still reports its old state and isDead is false.
    /// </summary>
    public virtual UnitState state
    {
        get
        {
            return _state;
        }
        set
        {
            if (value == UnitState.DYING)
            {
                _battlefield.UnitDied(this);
            }

            SetUpAnimationForNewState(value);

            _state = value;
        }
    }
    
    /// <summary>
    /// Picks and rewinds the animator for the new state. SPECIAL keeps the previous animator if the
    /// unit has no special one. DYING hides the health bar and drops all effects, and DECOMPOSING
    /// starts the fade timer.
    /// </summary>
    protected virtual void SetUpAnimationForNewState(UnitState newState)
    {
        switch (newState)
        {
            // Set up animation states here
            case UnitState.STANDING:
                _currentAnimator = _attackingAnimator;
                _currentAnimator.Rewind();
                break;
            case UnitState.MOVING:
                _currentAnimator = _movingAnimator;
                _currentAnimator.Rewind();
                break;
            case UnitState.ATTACKING:
                _currentAnimator = _attackingAnimator;
                _currentAnimator.Rewind();
                // Entering ATTACKING primes the hit countdown, so the first hit lands hittingDelay
                // seconds into the swing.
                StartAttack();
                break;
            case UnitState.SPECIAL:
                if (_specialAnimator != null)
                {
                    _currentAnimator = _specialAnimator;
                    _currentAnimator.Rewind();
                }
                break;
            case UnitState.DYING:
                _currentAnimator = _dyingAnimator;
                _currentAnimator.Rewind();
                _healthBarContainer.RemoveFromContainer();
                RemoveAllUnitEffects();
                break;
            case UnitState.DECOMPOSING:
                _decomposingCountdown = DECOMPOSING_TIME;
                break;
            case UnitState.GONE:
                break;
        }
    }

    public UnitState defaultState
    {
        get
        {
            return _defaultState;
        }
        set
        {
            _defaultState = value;
        }
    }

    /// <summary>
    /// The trait gets its owner before ApplyToUnit, so the trait can reach the unit while it
    /// applies itself.
    /// </summary>
    public void AddTrait(Trait trait)
    {
        _traitList.Add(trait);
        trait.owner = this;
        trait.ApplyToUnit(this);
    }

    /// <summary>
    /// Any trait can veto the effect, and a veto leaves the unit fully unchanged. Duplicate effects
    /// are not checked and can coexist.
    /// </summary>
    public void AddUnitEffect(UnitEffect unitEffect)
    {
        // Check whether the traits allow this unit to get this unit effect
        for (int i = 0; i < _traitList.Count; i++)
        {
            if (!_traitList[i].IsUnitEffectAllowed(unitEffect))
            {
                return;
            }
        }
        
        _unitEffectList.Add(unitEffect);

        // Stop attacking if the unit effect disables that
        if (unitEffect.isDisablingAttack && state == UnitState.ATTACKING)
        {
            state = defaultState;
        }

        // Apply the new additive colour
        CalculateUnitEffectAdditiveColor();
        ApplyUnitEffectAdditiveColor();
        
        // Add the overlay, if any
        FContainer unitEffectOverlay = unitEffect.GetOverlayContainer();
        if (unitEffectOverlay != null)
        {
            this._unitEffectOverlayLayer.AddChild(unitEffectOverlay);
        }
        
        UpdateUnitEffectIcons();
    }

    /// <summary>
    /// Removes every effect with the given id, not just the first. The tint and icons are rebuilt
    /// only if at least one was removed.
    /// </summary>
    public void RemoveUnitEffect(int id)
    {
        bool updatedAdditiveColor = false;
        for (int i = 0; i < _unitEffectList.Count; i++)
        {
            UnitEffect unitEffect = _unitEffectList[i];
            if (unitEffect.id == id)
            {
                _unitEffectList.RemoveAt(i);
                // Steps back so the element that shifted into index i after RemoveAt is not
                // skipped.
                i--;

                updatedAdditiveColor = true;

                FContainer unitEffectOverlay = unitEffect.GetOverlayContainer();
                if (unitEffectOverlay != null)
                {
                    unitEffectOverlay.RemoveFromContainer();
                }
            }
        }

        if (updatedAdditiveColor)
        {
            CalculateUnitEffectAdditiveColor();
            ApplyUnitEffectAdditiveColor();

            // Update the icons
            UpdateUnitEffectIcons();
        }
    }

    /// <summary>
    /// Returns the first effect with the id in list order, or null when none matches.
    /// </summary>
    public UnitEffect GetUnitEffect(int id)
    {
        UnitEffect matchingUnitEffect = null;
        for (int i = 0; i < _unitEffectList.Count; i++)
        {
            UnitEffect unitEffect = _unitEffectList[i];
            if (unitEffect.id == id)
            {
                matchingUnitEffect = unitEffect;
                break;
            }
        }

        return matchingUnitEffect;
    }

    /// <summary>
    /// Empties the whole overlay layer at once instead of detaching overlays one by one.
    /// </summary>
    protected void RemoveAllUnitEffects()
    {
        _unitEffectOverlayLayer.RemoveAllChildren();

        _unitEffectList.Clear();
        CalculateUnitEffectAdditiveColor();
        ApplyUnitEffectAdditiveColor();
        
        UpdateUnitEffectIcons();
    }
    
    protected void UpdateTraits(float seconds)
    {
        for (int i = 0; i < _traitList.Count; i++)
        {
            _traitList[i].Update(seconds);
        }
    }

    /// <summary>
    /// Ticks each effect and prunes those no longer alive. An effect's Update can kill the unit,
    /// and the DYING transition already clears the list, tint and icons, so the loop stops and
    /// skips its own refresh.
    /// </summary>
    protected void UpdateUnitEffects(float seconds)
    {
        bool updatedAdditiveColor = false;
        for (int i = 0; i < _unitEffectList.Count; i++)
        {
            UnitEffect unitEffect = _unitEffectList[i];

            unitEffect.Update(seconds);

            if (_state == UnitState.DYING)
            {
                updatedAdditiveColor = false;
                break;
            }
            
            if (!unitEffect.isAlive)
            {
                _unitEffectList.RemoveAt(i);
                // Compensates for the shift after RemoveAt so the next effect is not skipped.
                i--;

                updatedAdditiveColor = true;

                FContainer unitEffectOverlay = unitEffect.GetOverlayContainer();
                if (unitEffectOverlay != null)
                {
                    unitEffectOverlay.RemoveFromContainer();
                }
            }
        }

        if (updatedAdditiveColor)
        {
            CalculateUnitEffectAdditiveColor();
            ApplyUnitEffectAdditiveColor();

            // Update the icons
            UpdateUnitEffectIcons();
        }
    }

    /// <summary>
    /// Averages the colours of effects whose colour differs from UnitEffect.NO_ADDITIVE_COLOR. For
    /// example, (1,0,0,1) and (0,0,1,1) give (0.5,0,0.5,1). With no such effects the result is
    /// black.
    /// </summary>
    protected void CalculateUnitEffectAdditiveColor()
    {
        int numberOfNonZeroAdditiveColors = 0;
        float totalRedAdditiveColor = 0;
        float totalGreenAdditiveColor = 0;
        float totalBlueAdditiveColor = 0;
        float totalAlphaAdditiveColor = 0;
        for (int i = 0; i < _unitEffectList.Count; i++)
        {
            Color unitEffectAdditiveColor = _unitEffectList[i].GetAdditiveColor();
            if (unitEffectAdditiveColor != UnitEffect.NO_ADDITIVE_COLOR)
            {
                numberOfNonZeroAdditiveColors++;
                totalRedAdditiveColor += unitEffectAdditiveColor.r;
                totalGreenAdditiveColor += unitEffectAdditiveColor.g;
                totalBlueAdditiveColor += unitEffectAdditiveColor.b;
                totalAlphaAdditiveColor += unitEffectAdditiveColor.a;
            }
        }
        
        if (numberOfNonZeroAdditiveColors == 0)
        {
            _unitEffectAdditiveColor = Color.black;
        }
        else
        {
            _unitEffectAdditiveColor = new Color(totalRedAdditiveColor / numberOfNonZeroAdditiveColors,
                                                totalGreenAdditiveColor / numberOfNonZeroAdditiveColors,
                                                totalBlueAdditiveColor / numberOfNonZeroAdditiveColors,
                                                totalAlphaAdditiveColor / numberOfNonZeroAdditiveColors);
        }
    }

    protected virtual void ApplyUnitEffectAdditiveColor()
    {
        _mainSprite.color = _unitEffectAdditiveColor;
    }

    /// <summary>
    /// Traits and effects always get the real frame time. Only a living unit's state logic gets the
    /// time scaled by its effects and traits. The returned seconds is that adjusted time, so
    /// overrides can reuse it.
    /// </summary>
    public virtual float Update(float seconds)
    {
        UpdateTraits(seconds);
        UpdateUnitEffects(seconds);// This should be called first, as it could kill the unit

        if (!isDead)
        {
            seconds = GetAdjustedUpdateTime(seconds);
        }

        // A standing unit does not animate here; it only looks for a target.
        if (state == UnitState.STANDING)
        {
            bool didAttack = SelectTarget();
            if (didAttack)
            {
                StartAttack();
            }
        }
        else if (state == UnitState.MOVING)
        {
            _currentAnimator.Update(seconds);

            bool didAttack = SelectTarget();
            if (didAttack)
            {
                StartAttack();
            }
            else
            {
                // Moves only when no target was found. For example, speed 1.5 with DIRECTION_DX -1
                // over 0.1 s lowers x by 0.15 m.
                SetPositionInMetres(_positionInMetres.x + speed * DIRECTION_DX[(int) direction] * seconds);
            }
        }
        else if (state == UnitState.ATTACKING)
        {
            // If the target is gone, the unit tries to retarget before falling back to its default
            // state.
            if (!IsCurrentAttackTargetValid())
            {
                bool didAttack = SelectTarget();
                if (!didAttack)
                {
                    state = defaultState;
                }
            }
            else
            {
                // The countdown crosses zero once per swing, so Hit runs at most once per
                // animation cycle. A hitting delay of zero or less never makes it positive, so
                // this branch does not call Hit then.
                if (_hittingCountdown > 0)
                {
                    _hittingCountdown -= seconds;
                    if (_hittingCountdown <= 0)
                    {
                        Hit();
                    }
                }

                // At the end of each swing the countdown is re-primed and the animation restarts,
                // which starts the next hit.
                if (_currentAnimator.IsFinished())
                {
                    _hittingCountdown = _hittingDelay;
                    _currentAnimator.Rewind();
                }
                else
                {
                    _currentAnimator.Update(seconds);
                }
            }
        }
        else if (state == UnitState.DYING)
        {
            _currentAnimator.Update(seconds);

            if (_currentAnimator.IsFinished())
            {
                state = UnitState.DECOMPOSING;
            }
        }
        else if (state == UnitState.DECOMPOSING)
        {
            _decomposingCountdown -= seconds;
            // Alpha falls linearly from 1 to 0; with 1.5 s left of 3.0 s the unit is drawn at 0.5.
            _container.alpha = _decomposingCountdown / DECOMPOSING_TIME;
            if (_decomposingCountdown <= 0)
            {
                state = UnitState.GONE;
            }
        }
        
        return seconds;
    }

    /// <summary>
    /// Blocked by any attack-disabling effect. Otherwise it takes the first unit in battlefield
    /// list order that is another unit, attackable, alive, on another side and in range. It returns
    /// true only when a target was chosen.
    /// </summary>
    public virtual bool SelectTarget()
    {
        bool didAttack = false;

        bool canAttack = true;

        // Some unit effects will prevent attacking
        for (int i = 0; i < unitEffectList.Count; i++)
        {
            UnitEffect unitEffect = unitEffectList[i];
            if (unitEffect.isDisablingAttack)
            {
                canAttack = false;
                break;
            }
        }

        if (canAttack)
        {
            List<Unit> units = _battlefield.unitList;
            for (int i = 0; i < units.Count; i++)
            {
                // Units can attack anything that is not on the same side, and is living
                Unit otherUnit = units[i];
                if (otherUnit != this
                    && otherUnit.isAttackable
                    && !otherUnit.isDead
                    && otherUnit.side != this.side)
                {
                    // If the unit is attackable and in range, attack it
                    if (TargetInRange(otherUnit))
                    {
                        // Switching state only when not already attacking avoids rewinding the
                        // swing and resetting the countdown on a retarget.
                        if (this._state != UnitState.ATTACKING)
                        {
                            state = UnitState.ATTACKING;
                        }
                        attackTarget = otherUnit;
                        didAttack = true;
                        break;
                    }
                }
            }
        }

        return didAttack;
    }

    public Unit attackTarget
    {
        get
        {
            return _attackTarget;
        }
        set
        {
            _attackTarget = value;
        }
    }

    public float hittingDelay
    {
        get
        {
            return _hittingDelay;
        }
        set
        {
            _hittingDelay = value;
        }
    }

    /// <summary>
    /// Base damage has already been through the effects by the getter. Each trait then adjusts it
    /// in order, and the final value is what traits use to apply on-hit effects and what the target
    /// receives. The hit height is this unit's own y.
    /// </summary>
    public virtual void Hit()
    {
        int damage = this.damage;

        // Get the this unit's traits
        for (int i = 0; i < _traitList.Count; i++)
        {
            damage = _traitList[i].GetAdjustedDamageDealt(attackTarget, damage);
        }

        // Get the this unit's traits
        for (int i = 0; i < _traitList.Count; i++)
        {
            _traitList[i].ApplyUnitEffectsToHitUnit(attackTarget, damage);
        }
        
        attackTarget.TakeHit(this, damage, attackType, _positionInMetres.y);
    }

    /// <summary>
    /// Overload that places the hit at the receiving unit's own y.
    /// </summary>
    public void TakeHit(Unit hitBy, int damage, UnitAttackType attackType)
    {
        TakeHit(hitBy, damage, attackType, _positionInMetres.y);
    }

    /// <summary>
    /// Traits reduce or raise the incoming damage in order. Sound and particles play even when the
    /// adjusted damage is zero.
    /// </summary>
    public virtual void TakeHit(Unit hitBy, int damage, UnitAttackType attackType, float hitYMetres)
    {
        int adjustedDamage = damage;

        // Get this unit's traits
        for (int i = 0; i < _traitList.Count; i++)
        {
            adjustedDamage = _traitList[i].GetAdjustedDamageReceived(hitBy, adjustedDamage, attackType);
        }
        
        // Play sound and particle effects
        PlayTakeHitSound(attackType);
        AddTakeHitParticles(attackType, hitYMetres);

        ReduceHealth(adjustedDamage);
    }

    public void EmbedProjectile(Projectile projectile)
    {
        _embeddedProjectileLayer.AddChild(projectile.container);
    }

    /// <summary>
    /// A negative value heals, clamped by the health setter. Any hit that leaves health at zero or
    /// less sets DYING and plays the death sound.
    /// </summary>
    public void ReduceHealth(int damage)
    {
        health -= damage;
        if (health <= 0)
        {
            state = UnitState.DYING;
            PlayDeathSound();
        }
    }

    protected void PlayTakeHitSound(UnitAttackType attackType)
    {
        switch (attackType)
        {
            case UnitAttackType.BLADED:
                if (isArmoured)
                {
                    // UnityEngine.Random.Range with int arguments excludes the upper bound, so
                    // every index in the table can be picked.
                    _battlefield.PlaySoundAt(SOUND_EFFECTS_BLADED_ARMOUR[UnityEngine.Random.Range(0, SOUND_EFFECTS_BLADED_ARMOUR.Length)], positionInMetres.x, 1f);
                }
                else
                {
                    _battlefield.PlaySoundAt(SOUND_EFFECTS_BLADED[UnityEngine.Random.Range(0, SOUND_EFFECTS_BLADED.Length)], positionInMetres.x, 1f);
                }
                break;
				
			case UnitAttackType.BLUNT:
				_battlefield.PlaySoundAt(SOUND_EFFECTS_BLUNT[UnityEngine.Random.Range(0, SOUND_EFFECTS_BLUNT.Length)], positionInMetres.x, 1f);
				break;
			
			case UnitAttackType.ARROW:
				_battlefield.PlaySoundAt(SOUND_EFFECTS_ARROW_HIT[UnityEngine.Random.Range(0, SOUND_EFFECTS_ARROW_HIT.Length)], positionInMetres.x, 1f);
				break;
				
			case UnitAttackType.FIREBALL:
				// Unlike the other cases, this passes 0.6f instead of 1f as the third argument.
				// Attack types not listed here play no sound.
				_battlefield.PlaySoundAt("sounds/fireball_hit", positionInMetres.x, 0.6f);
				break;
		}
	}

    public UnitBloodType bloodType
    {
        get
        {
            return _bloodType;
        }
        set
        {
            _bloodType = value;
        }
    }

    /// <summary>
    /// Precedence runs from the attack type, to the GHOST effect, to the FREEZE effect, to the
    /// unit's own blood type. For example, a FIREBALL hit on a frozen unit yields FIRE.
    /// </summary>
    public UnitBloodType GetActualBloodType(UnitAttackType attackType)
    {
        // The attack type might override the blood type
        if (attackType == UnitAttackType.POISON || attackType == UnitAttackType.PASSIVE)
        {
            return UnitBloodType.NONE;
        }
        else if (attackType == UnitAttackType.FIREBALL)
        {
            return UnitBloodType.FIRE;
        }
        else if (attackType == UnitAttackType.BLEEDING)
        {
            return UnitBloodType.NONE;
        }
        else if (attackType == UnitAttackType.ICEBALL)
        {
            return UnitBloodType.SNOW;
        }

        // Check magic
        UnitEffect magic = GetUnitEffect(UnitEffects.GHOST);
        if (magic != null && magic.isAlive)
        {
            return UnitBloodType.MAGIC;
        }

        // Check frozen
        UnitEffect frozen = GetUnitEffect(UnitEffects.FREEZE);
        if (frozen != null && frozen.isAlive)
        {
            return UnitBloodType.SNOW;
        }

        return _bloodType;
    }

    /// <summary>
    /// Skipped when the blood preference is off. Good units handle RED, MAGIC, FIRE and SNOW, and
    /// other units handle DUST, GREEN, RED, MAGIC, FIRE and SNOW. Any other type shows nothing.
    /// </summary>
    protected void AddTakeHitParticles(UnitAttackType attackType, float hitYMetres)
    {
        if (Preferences.IsShowingBlood())
        {
            BloodParticleManager bloodParticleManager = _battlefield.GetBloodParticleManger(this);
            UnitBloodType bloodType = GetActualBloodType(attackType);

            if (bloodType != UnitBloodType.NONE)
            {
                if (side == UnitAllegiance.GOOD)
                {
                    if (bloodType == UnitBloodType.RED)
                    {
                        bloodParticleManager.AddGoodRedBlood(this, hitYMetres);
                    }
                    else if (bloodType == UnitBloodType.MAGIC)
                    {
                        bloodParticleManager.AddGoodMagicBlood(this, hitYMetres);
                    }
                    else if (bloodType == UnitBloodType.FIRE)
                    {
                        bloodParticleManager.AddGoodFireSparkExplosion(this, hitYMetres);
                    }
                    else if (bloodType == UnitBloodType.SNOW)
                    {
                        bloodParticleManager.AddGoodSnowBlood(this, hitYMetres);
                    }
                }
                else
                {
                    if (bloodType == UnitBloodType.DUST)
                    {
                        bloodParticleManager.AddEvilDustBlood(this, hitYMetres);
                    }
                    else if (bloodType == UnitBloodType.GREEN)
                    {
                        bloodParticleManager.AddEvilGreenBlood(this, hitYMetres);
                    }
                    else if (bloodType == UnitBloodType.RED)
                    {
                        bloodParticleManager.AddEvilRedBlood(this, hitYMetres);
                    }
                    else if (bloodType == UnitBloodType.MAGIC)
                    {
                        bloodParticleManager.AddEvilMagicBlood(this, hitYMetres);
                    }
                    else if (bloodType == UnitBloodType.FIRE)
                    {
                        bloodParticleManager.AddEvilFireSparkExplosion(this, hitYMetres);
                    }
                    else if (bloodType == UnitBloodType.SNOW)
                    {
                        bloodParticleManager.AddEvilSnowBlood(this, hitYMetres);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does nothing here; subclasses override it to pick from the death sound tables.
    /// </summary>
    protected virtual void PlayDeathSound()
    {
    }

    public bool isDead
    {
        get
        {
            return _state == UnitState.DYING || _state == UnitState.DECOMPOSING || _state == UnitState.GONE;
        }
    }

    /// <summary>
    /// Adds 0, 1 or 2 and wraps by 3, so starting from 0 the result stays in 0..2 and never reaches
    /// FOREGROUND_PATH. For example, 2 plus 2 gives 4, which wraps to 1.
    /// </summary>
    public static int GetRandomPath()
    {
        _lastRandomPath += UnityEngine.Random.Range(0, MAX_PATH);
        if (_lastRandomPath > NORMAL_MAX_PATH)
        {
            _lastRandomPath -= MAX_PATH;
        }
        
        return _lastRandomPath;
    }

    protected virtual void StartAttack()
    {
        _hittingCountdown = hittingDelay;
    }

    /// <summary>
    /// Facing east, the window is [x+min, x+max]; facing west it is [x-max, x-min]. For example, x
    /// 10, min 0, max 1.5 east covers 10 to 11.5. Any other direction value is never in range.
    /// </summary>
    protected bool TargetInRange(Unit possibleTarget)
    {
        bool isInRange = false;
        if (direction == UnitDirection.EAST)
        {
            if (possibleTarget.positionInMetres.x >= positionInMetres.x + minimumAttackRange
                && possibleTarget.positionInMetres.x <= positionInMetres.x + maximumAttackRange)
            {
                isInRange = true;
            }
        }

        if (direction == UnitDirection.WEST)
        {
            if (possibleTarget.positionInMetres.x <= positionInMetres.x - minimumAttackRange
                && possibleTarget.positionInMetres.x >= positionInMetres.x - maximumAttackRange)
            {
                isInRange = true;
            }
        }

        return isInRange;
    }

    protected bool IsCurrentAttackTargetValid()
    {
        // The null check comes first, so the later member accesses only run on a real target.
        bool isInvalid = attackTarget == null
                            || attackTarget.isDead
                            || !attackTarget.isAttackable
                            || !TargetInRange(attackTarget);

        return !isInvalid;
    }

    /// <summary>
    /// Chains every effect's scaling, then every trait's, each receiving the previous result.
    /// </summary>
    protected float GetAdjustedUpdateTime(float seconds)
    {
        for (int i = 0; i < unitEffectList.Count; i++)
        {
            seconds = _unitEffectList[i].GetAdjustedUpdateTime(seconds);
        }

        for (int i = 0; i < traitList.Count; i++)
        {
            seconds = _traitList[i].GetAdjustedUpdateTime(seconds);
        }

        return seconds;
    }

    /// <summary>
    /// Clamps to MAX_RANK and picks the sprite by side, e.g. rank 8 on a good unit shows
    /// good_unit_rank_6. Ranks of zero or less leave any existing rank sprite unchanged. The sprite
    /// is added to the health bar container, so it must already be built.
    /// </summary>
    public virtual void SetRank(int rank)
    {
        _rank = Mathf.Min(rank, MAX_RANK);

        if (_rank > 0)
        {
            string rankSpriteElement = "evil_unit_rank_" + _rank;
            if (_side == UnitAllegiance.GOOD)
            {
                rankSpriteElement = "good_unit_rank_" + _rank;
            }
            
            if (_rankSprite == null)
            { // Currently no rank sprite
                _rankSprite = new FSprite(rankSpriteElement);
                _healthBarContainer.AddChild(_rankSprite);
            }
            else
            {
                _rankSprite.SetElementByName(rankSpriteElement);
            }
        }
    }

    public int GetRank()
    {
        return _rank;
    }

    /// <summary>
    /// Goes through SetRank, so promotions past MAX_RANK stop at the cap.
    /// </summary>
    public virtual void Promote(int times = 1)
    {
        SetRank(_rank + times);
    }

    public int weight
    {
        get
        {
            return _weight;
        }
        set
        {
            _weight = value;
        }
    }

    public bool isAbleToHaveEmbeddedProjectiles
    {
        get
        {
            return _isAbleToHaveEmbeddedProjectiles;
        }
        set
        {
            _isAbleToHaveEmbeddedProjectiles = value;
        }
    }

    public bool isVisibleInMinimap
    {
        get
        {
            return _isVisibleInMinimap;
        }
        set
        {
            _isVisibleInMinimap = value;
        }
    }

    public bool isArmoured
    {
        get
        {
            return _isArmoured;
        }
        set
        {
            _isArmoured = value;
        }
    }

    public List<UnitEffect> unitEffectList
    {
        get
        {
            return _unitEffectList;
        }
    }
    
    public List<Trait> traitList
    {
        get
        {
            return _traitList;
        }
    }

    /// <summary>
    /// Only MOVING changes to STANDING right away. An attacking unit keeps fighting and falls back
    /// to STANDING when it loses its target.
    /// </summary>
    public void Halt()
    {
        _defaultState = UnitState.STANDING;
        if (state == UnitState.MOVING)
        {
            state = UnitState.STANDING;
        }
        
        _battlefield.AddWordParticle("Halt!", _positionInMetres.x, _positionInMetres.y - 0.5f);
    }

    /// <summary>
    /// The mirror of Halt: only STANDING switches to MOVING right away, and attacks continue until
    /// their target is lost.
    /// </summary>
    public void Advance()
    {
        _defaultState = UnitState.MOVING;
        if (state == UnitState.STANDING)
        {
            state = UnitState.MOVING;
        }
        
        _battlefield.AddWordParticle("Advance!", _positionInMetres.x, _positionInMetres.y - 0.5f);
    }
}
