/*
 * A good-side healer built on HealingUnit. It stands at x=1 on path 1, strikes enemies within 0.6
 * m and heals allies within 5 m. A fourth animator holds the healing frames. It cannot be
 * controlled, knocked back or frightened. Init is the only place its stats are set, because this
 * class has no SetRank override.
 */
using System;
using UnityEngine;

public class Chaplain : HealingUnit
{
    protected static FSpriteAnimation MOVING_ANIMATION;
    protected static FSpriteAnimation ATTACKING_ANIMATION;
    protected static FSpriteAnimation HEALING_ANIMATION;
    protected static FSpriteAnimation DYING_ANIMATION;

    /// <summary>
    /// Four frame lists are built: walk (8), attack (12), heal (12) and death (12), each frame
    /// lasting 0.1 s.
    /// </summary>
    static Chaplain()
    {
        MOVING_ANIMATION = new FSpriteAnimation();
        MOVING_ANIMATION.AddFrame("white_mage_moving_e_0",0.1f);
        MOVING_ANIMATION.AddFrame("white_mage_moving_e_1",0.1f);
        MOVING_ANIMATION.AddFrame("white_mage_moving_e_2",0.1f);
        MOVING_ANIMATION.AddFrame("white_mage_moving_e_3",0.1f);
        MOVING_ANIMATION.AddFrame("white_mage_moving_e_4",0.1f);
        MOVING_ANIMATION.AddFrame("white_mage_moving_e_5",0.1f);
        MOVING_ANIMATION.AddFrame("white_mage_moving_e_6",0.1f);
        MOVING_ANIMATION.AddFrame("white_mage_moving_e_7",0.1f);

        ATTACKING_ANIMATION = new FSpriteAnimation();
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_0",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_1",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_2",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_3",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_4",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_5",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_6",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_7",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_8",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_9",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_10",0.1f);
        ATTACKING_ANIMATION.AddFrame("white_mage_attacking_e_11",0.1f);

        HEALING_ANIMATION = new FSpriteAnimation();
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_0",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_1",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_2",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_3",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_4",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_5",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_6",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_7",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_8",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_9",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_10",0.1f);
        HEALING_ANIMATION.AddFrame("white_mage_healing_e_11",0.1f);

        DYING_ANIMATION = new FSpriteAnimation();
        DYING_ANIMATION.AddFrame("white_mage_dying_e_1",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_2",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_3",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_4",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_5",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_6",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_7",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_8",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_9",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_10",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_11",0.1f);
        DYING_ANIMATION.AddFrame("white_mage_dying_e_12",0.1f);
    }

    public Chaplain(Battlefield battlefield)
        : base(battlefield)
    {

    }

    protected override void Init()
    {
        // base.Init runs first, so any value it sets for the fields below is replaced here.
        base.Init();
        this.SetInitialPositionInMetres(1f);
        this.direction = UnitDirection.EAST;
        this.side = UnitAllegiance.GOOD;
        this.maximumAttackRange = 0.6f;
        this.damage = 8;
        this.hittingDelay = 1.1f;
        this.maxHealth = 400;
        // Although the speed is 0.5, the default state is STANDING.
        this.speed = 0.5f;
        this.path = 1;
        this.attackType = UnitAttackType.BLUNT;
        this.bloodType = UnitBloodType.RED;
        this.isKnockbackable = false;
        this.isFearable = false;
        // With isControllable false, the player cannot direct this unit.
        this.isControllable = false;

        // Healing reaches 5 m, against an attack range of 0.6 m, and restores 12 health with a
        // delay of 0.9 s.
        this.healRange = 5f;
        this.healAmount = 12;
        this.healingDelay = 0.9f;
        this.defaultState = UnitState.STANDING;
    }

    protected override void BuildContainer()
    {
        base.BuildContainer();

        _movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
        _attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
        // The healing frames go on the special animator. ChaplainHero switches to
        // UnitState.SPECIAL when it picks an ally to heal.
        _specialAnimator = new FSpriteAnimator(HEALING_ANIMATION,1);
        _dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);

        // The sprite starts on the first attack frame rather than a walk frame.
        _mainSprite = UIConstants.BattlefieldSprite( _attackingAnimator.GetCurrentFrame() );
        _unitLayer.AddChild(_mainSprite);

        _movingAnimator.target = _mainSprite;
        _attackingAnimator.target = _mainSprite;
        _specialAnimator.target = _mainSprite;
        _dyingAnimator.target = _mainSprite;
    }

    protected override void PlayDeathSound()
    {
        // Unity's integer Random.Range excludes its upper bound, so the index always falls between
        // 0 and Length-1.
        String soundName = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
        this._battlefield.PlaySoundAt(soundName, this.positionInMetres.x, 1);
    }
}
