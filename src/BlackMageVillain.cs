/*
 * A stationary evil caster that has only attack and death frames and no walk cycle. Each hit
 * creates a fire-spark explosion whose kind depends on the target's side, and then knocks the
 * target back. The constructor applies rank 6 through SetRank, which recalculates damage and
 * maxHealth.
 */
using System;
using UnityEngine;

public class BlackMageVillain : Unit
{
    protected static FSpriteAnimation ATTACKING_ANIMATION;
    protected static FSpriteAnimation DYING_ANIMATION;

    /// <summary>
    /// There are 12 attack frames (1.2 s) and 13 death frames (1.3 s), built once and shared by
    /// every instance.
    /// </summary>
    static BlackMageVillain()
    {

        ATTACKING_ANIMATION = new FSpriteAnimation();
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_0",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_1",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_2",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_3",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_4",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_5",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_6",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_7",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_8",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_9",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_10",0.1f);
        ATTACKING_ANIMATION.AddFrame("black_mage_attacking_w_11",0.1f);

        DYING_ANIMATION = new FSpriteAnimation();
        DYING_ANIMATION.AddFrame("black_mage_dying_w_0",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_1",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_2",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_3",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_4",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_5",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_6",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_7",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_8",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_9",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_10",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_11",0.1f);
        DYING_ANIMATION.AddFrame("black_mage_dying_w_12",0.1f);
    }

    public BlackMageVillain(Battlefield battlefield)
        : base(battlefield)
    {
        this.SetRank(6);
    }

    protected override void Init()
    {
        // Init places the mage 1 m inside the field's right edge on path 1, so no subclass has to
        // set its position.
        this.SetInitialPositionInMetres(_battlefield.widthInMetres - 1f);
        this.direction = UnitDirection.WEST;
        this.side = UnitAllegiance.EVIL;
        this.maximumAttackRange = 0.6f;
        this.damage = 20;
        this.hittingDelay = 1f;
        this.maxHealth = 400;
        // With speed 0 and a STANDING default state, the mage never walks, and that matches the
        // missing walk animator.
        this.speed = 0f;
        this.attackType = UnitAttackType.BLUNT;
        this.bloodType = UnitBloodType.RED;
        this.path = 1;
        this.isKnockbackable = false;
        this.isFearable = false;

        this.defaultState = UnitState.STANDING;
    }

    protected override void BuildContainer()
    {
        base.BuildContainer();

        // No walk animator is built, so the sprite below starts on the first attack frame.
        _movingAnimator = null;
        _attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
        _specialAnimator = null;
        _dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);

        _mainSprite = UIConstants.BattlefieldSprite(_attackingAnimator.GetCurrentFrame());
        _unitLayer.AddChild(_mainSprite);

        _attackingAnimator.target = _mainSprite;
        _dyingAnimator.target = _mainSprite;
    }

    public override void Hit()
    {
        // The base hit runs first, and only then are the spark and knockback added for the same
        // target.
        base.Hit();

        // A GOOD target gets the good-side spark and any other side gets the evil-side spark. The
        // height used is the mage's own y, not the target's.
        if (this.attackTarget.side == UnitAllegiance.GOOD)
            _battlefield.GetBloodParticleManger(attackTarget).AddGoodFireSparkExplosion(attackTarget, positionInMetres.y);
        else
            _battlefield.GetBloodParticleManger(attackTarget).AddEvilFireSparkExplosion(attackTarget, positionInMetres.y);
        // The push is a fixed -5 and is not scaled by DIRECTION_DX the way Champion scales it, so
        // its sign does not follow this.direction.
        EffectsManager.ApplyKnockbackEffect(this.attackTarget,-5f,1f);
    }

    protected override void PlayDeathSound()
    {
        // Unity's integer Random.Range excludes its upper bound, so the index always falls between
        // 0 and Length-1.
        String soundName = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
        this._battlefield.PlaySoundAt(soundName, this.positionInMetres.x, 1);
    }

    public override void SetRank(int rank)
    {
        base.SetRank(rank);
        // Rank 0 gives 24 damage and 400 health; only the health matches the Init values.
        this.damage = 20 + 4 * (_rank + 1);
        // At rank 6, set by the constructor, damage is 20 + 4*7 = 48 and health is 250 + 150*7 =
        // 1300.
        this.maxHealth = 250 + 150 * (_rank + 1);
    }
}
