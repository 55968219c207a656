/*
 * A good-side melee dwarf that enters walking from 1 m left of the field at 2 m/s. Each hit stuns
 * the target for 2 s and pushes it in the Champion's facing direction. No SetRank override exists
 * here, so its stats come only from Init.
 */
using System;
using UnityEngine;

public class Champion : Unit
{
    protected static FSpriteAnimation MOVING_ANIMATION;
    protected static FSpriteAnimation ATTACKING_ANIMATION;
    protected static FSpriteAnimation DYING_ANIMATION;

    /// <summary>
    /// The walk cycle has 8 frames (0.8 s), the attack 12 frames (1.2 s) and the death 11 frames
    /// (1.1 s), built once for all instances.
    /// </summary>
    static Champion()
    {
        MOVING_ANIMATION = new FSpriteAnimation();
        MOVING_ANIMATION.AddFrame("green_dwarf_moving_e_0",0.1f);
        MOVING_ANIMATION.AddFrame("green_dwarf_moving_e_1",0.1f);
        MOVING_ANIMATION.AddFrame("green_dwarf_moving_e_2",0.1f);
        MOVING_ANIMATION.AddFrame("green_dwarf_moving_e_3",0.1f);
        MOVING_ANIMATION.AddFrame("green_dwarf_moving_e_4",0.1f);
        MOVING_ANIMATION.AddFrame("green_dwarf_moving_e_5",0.1f);
        MOVING_ANIMATION.AddFrame("green_dwarf_moving_e_6",0.1f);
        MOVING_ANIMATION.AddFrame("green_dwarf_moving_e_7",0.1f);

        ATTACKING_ANIMATION = new FSpriteAnimation();
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_0",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_1",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_2",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_3",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_4",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_5",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_6",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_7",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_8",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_9",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_10",0.1f);
        ATTACKING_ANIMATION.AddFrame("green_dwarf_attacking_e_11",0.1f);

        DYING_ANIMATION = new FSpriteAnimation();
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_0",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_1",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_2",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_3",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_4",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_5",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_6",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_7",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_8",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_9",0.1f);
        DYING_ANIMATION.AddFrame("green_dwarf_dying_e_10",0.1f);
    }

    public Champion(Battlefield battlefield)
        : base(battlefield)
    {

    }

    protected override void Init()
    {
        // Starting at -1 m, just left of the field, at 2 m/s it reaches x=0 in 0.5 s.
        this.SetInitialPositionInMetres( -1f);
        this.side = UnitAllegiance.GOOD;
        this.maximumAttackRange = 0.6f;
        this.damage = 20;
        // A hit can come every 0.8 s, while one attack cycle runs 1.2 s.
        this.hittingDelay = 0.8f;
        this.maxHealth = 200;
        this.speed = 2f;
        this.attackType = UnitAttackType.BLADED;
        this.bloodType = UnitBloodType.RED;
        this.defaultState = UnitState.MOVING;
    }

    protected override void BuildContainer()
    {
        base.BuildContainer();

        _movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
        _attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
        _specialAnimator = null;
        _dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);

        // The sprite starts on a walk frame, matching the MOVING default state.
        _mainSprite = UIConstants.BattlefieldSprite( _movingAnimator.GetCurrentFrame() );
        _unitLayer.AddChild(_mainSprite);

        _movingAnimator.target = _mainSprite;
        _attackingAnimator.target = _mainSprite;
        _dyingAnimator.target = _mainSprite;
    }

    public override void Hit()
    {
        base.Hit();
        // The stun and the knockback are applied after base.Hit to the same attackTarget.
        EffectsManager.ApplyStunEffect(this.attackTarget, 2f);
        // Scaling by DIRECTION_DX makes the push follow the Champion's facing, with a magnitude of
        // 5.
        EffectsManager.ApplyKnockbackEffect(this.attackTarget, 5f* Unit.DIRECTION_DX[(int)this.direction], 0.1f);
    }

    protected override void PlayDeathSound()
    {
        // Unity's integer Random.Range excludes its upper bound, so the index always falls between
        // 0 and Length-1.
        String soundName = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
        this._battlefield.PlaySoundAt(soundName, this.positionInMetres.x, 1);
    }
}
