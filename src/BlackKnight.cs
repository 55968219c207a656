/*
 * Defines a stationary, west-facing, armoured evil swordsman. The static constructor builds its
 * walk, attack and death frame lists once, and these are shared by every instance. BuildContainer
 * wraps each list in its own animator, and all the animators draw onto one shared main sprite.
 * Init sets the base combat values. SetRank replaces damage and maxHealth with values that grow
 * with rank.
 */
using System;
using UnityEngine;

public class BlackKnight : Unit
{
    /// <summary>
    /// These are static, so every knight reads the same frame lists. Each frame lasts 0.1 s, so the
    /// 8-frame walk cycle takes 0.8 s.
    /// </summary>
    protected static FSpriteAnimation MOVING_ANIMATION;
    protected static FSpriteAnimation ATTACKING_ANIMATION;
    protected static FSpriteAnimation DYING_ANIMATION;

    /// <summary>
    /// The static constructor runs once, before the type is first used, so the frame lists are
    /// built a single time rather than once per unit.
    /// </summary>
    static BlackKnight()
    {
        MOVING_ANIMATION = new FSpriteAnimation();
        MOVING_ANIMATION.AddFrame("black_knight_moving_w_0",0.1f);
        MOVING_ANIMATION.AddFrame("black_knight_moving_w_1",0.1f);
        MOVING_ANIMATION.AddFrame("black_knight_moving_w_2",0.1f);
        MOVING_ANIMATION.AddFrame("black_knight_moving_w_3",0.1f);
        MOVING_ANIMATION.AddFrame("black_knight_moving_w_4",0.1f);
        MOVING_ANIMATION.AddFrame("black_knight_moving_w_5",0.1f);
        MOVING_ANIMATION.AddFrame("black_knight_moving_w_6",0.1f);
        MOVING_ANIMATION.AddFrame("black_knight_moving_w_7",0.1f);

        // There are twelve attack frames at 0.1 s each, so one full swing animation takes 1.2 s.
        ATTACKING_ANIMATION = new FSpriteAnimation();
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_0",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_1",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_2",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_3",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_4",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_5",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_6",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_7",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_8",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_9",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_10",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_knight_attacking_w_11",0.1f);

        // Nine death frames at 0.1 s each give a 0.9 s death animation.
        DYING_ANIMATION = new FSpriteAnimation();
        DYING_ANIMATION.AddFrame("black_knight_dying_w_0",0.1f);
        DYING_ANIMATION.AddFrame("black_knight_dying_w_1",0.1f);
        DYING_ANIMATION.AddFrame("black_knight_dying_w_2",0.1f);
        DYING_ANIMATION.AddFrame("black_knight_dying_w_3",0.1f);
        DYING_ANIMATION.AddFrame("black_knight_dying_w_4",0.1f);
        DYING_ANIMATION.AddFrame("black_knight_dying_w_5",0.1f);
        DYING_ANIMATION.AddFrame("black_knight_dying_w_6",0.1f);
        DYING_ANIMATION.AddFrame("black_knight_dying_w_7",0.1f);
        DYING_ANIMATION.AddFrame("black_knight_dying_w_8",0.1f);
    }

    public BlackKnight(Battlefield battlefield)
        : base(battlefield)
    {

    }

    protected override void Init()
    {
        // Speed is 0, so the unit holds its position and only fights what comes within its 0.6 m
        // attack range.
        this.direction = UnitDirection.WEST;
        this.side = UnitAllegiance.EVIL;
        this.maximumAttackRange = 0.6f;
        this.damage = 12;
        this.hittingDelay = 1.0f;
        this.maxHealth = 150;
        this.speed = 0f;
        this.attackType = UnitAttackType.BLADED;
        this.bloodType = UnitBloodType.RED;
        this.isArmoured = true;
    }

    protected override void BuildContainer()
    {
        base.BuildContainer();

        _movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
        // The attack and death animators get an extra argument of 1, which the walk animator does
        // not.
        _attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION,1);
        // A null special animator means this unit has no special action frames.
        _specialAnimator = null;
        _dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);

        // The sprite starts on the first walk frame. Every animator then targets this same sprite,
        // so whichever animator is running sets the frame shown.
        _mainSprite = UIConstants.BattlefieldSprite( _movingAnimator.GetCurrentFrame() );
        _unitLayer.AddChild(_mainSprite);

        _movingAnimator.target = _mainSprite;
        _attackingAnimator.target = _mainSprite;
        _dyingAnimator.target = _mainSprite;
    }

    protected override void PlayDeathSound()
    {
        // Unity's integer Random.Range excludes its upper bound, so the index always falls between
        // 0 and Length-1.
        String soundName = SOUND_EFFECTS_MALE_DEATH[ UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length) ];
        this._battlefield.PlaySoundAt(soundName, this.positionInMetres.x, 1);
    }

    public override void SetRank(int rank)
    {
        base.SetRank(rank);
        // For example, rank 0 gives 14 damage and 150 health, and rank 5 gives 24 damage and 900
        // health.
        this.damage = 12 + 2*(_rank+1);
        this.maxHealth = 150 * (_rank + 1);
    }
}
