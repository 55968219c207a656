/*
 * An ice projectile fired from a unit. Init places it just ahead of the shooter, copies the
 * shooter's damage, side and path, picks a direction from the side, and sets an x limit one attack
 * range (plus 0.2) away. BuildContainer reads that direction, so it relies on Init having run
 * first. On reaching HIT_TARGET, the hit unit gets the base hit plus a knockback along the
 * direction of travel and a cold effect, and the projectile goes straight to GONE.
 */
using UnityEngine;

public class IceballProjectile : Projectile
{
    protected static FSpriteAnimation ICEBALL_ANIMATION_EAST;

    static IceballProjectile()
    {
        // Initialize iceball animations.
        ICEBALL_ANIMATION_EAST = new FSpriteAnimation();

        // Twenty frames at 0.025 seconds each make one pass of the animation last 0.5 seconds.
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_0", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_1", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_2", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_3", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_4", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_5", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_6", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_7", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_8", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_9", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_10", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_11", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_12", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_13", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_14", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_15", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_16", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_17", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_18", 0.025f);
        ICEBALL_ANIMATION_EAST.AddFrame("iceball_e_19", 0.025f);
    }

    public IceballProjectile(Battlefield battlefield, Unit shooter) : base (battlefield, shooter)
    {
    }

    protected override void Init(Unit shooter)
    {
        speed = 5.0f;
        _knockbackTime = 0.2f;

        _attackType = UnitAttackType.ICEBALL;

        // Projectile is created from shooter.
        _positionInMetres.x = shooter.positionInMetres.x + 0.5f;
        _positionInMetres.y = shooter.positionInMetres.y - 0.1f;
        damage = shooter.damage;
        side = shooter.side;
        path = shooter.path;

        // A side that is neither GOOD nor EVIL leaves direction and rangeLimitX unchanged.
        if (side == UnitAllegiance.GOOD)
        {
            direction = UnitDirection.EAST;
            // Example: a shooter at x = 3 with range 4 fires from x = 3.5, and the limit is 3.5 +
            // 4 + 0.2 = 7.7.
            rangeLimitX = _positionInMetres.x + shooter.maximumAttackRange + 0.2f;
        }

        else if (side == UnitAllegiance.EVIL)
        {
            direction = UnitDirection.WEST;
            rangeLimitX = _positionInMetres.x - shooter.maximumAttackRange - 0.2f;
        }

        SetState(ProjectileState.JUST_SHOT);
    }

    protected override void BuildContainer()
    {
        base.BuildContainer();

        _iceballAnimator = new FSpriteAnimator(ICEBALL_ANIMATION_EAST);
        _iceSprite = UIConstants.BattlefieldSprite(_iceballAnimator.GetCurrentFrame());

        // Only an east-facing animation exists, so a negative scaleX mirrors the sprite for
        // westward flight.
        if (direction == UnitDirection.WEST)
            _iceSprite.scaleX = -1;

        _iceballAnimator.target = _iceSprite;


        _container.AddChild(_iceSprite);
    }

    public override void SetState(ProjectileState state)
    {
        // Ignoring a repeated state keeps a second HIT_TARGET from hitting the unit twice.
        if (state == _state)
            return;

        else if (state == ProjectileState.HIT_TARGET)
        {
            // The projectile still goes GONE when the unit can't be attacked; HIT_TARGET itself
            // never reaches the base class.
            if (_hitUnit.isAttackable)
                HitUnit(_hitUnit);
            base.SetState(ProjectileState.GONE);
        }      

        else
            base.SetState(state);
    }

    public override void Update(float seconds)
    {
        base.Update(seconds);

        _iceballAnimator.Update(seconds);
    }

    public float knockbackTime
    {
        get
        {
            return _knockbackTime;
        }

        set
        {
            _knockbackTime = value;
        }
    }

    public override void HitUnit(Unit hitUnit)
    {
        base.HitUnit(hitUnit);

        // The push speed of 5 takes its sign from the travel direction's dx, so the unit is pushed
        // the way the iceball flew.
        EffectsManager.ApplyKnockbackEffect(_hitUnit, 5.0f * Unit.DIRECTION_DX[(int)direction], knockbackTime);
        EffectsManager.ApplyColdEffect(_hitUnit, damage, 3.0f);
    }

    protected FSpriteAnimator _iceballAnimator;
    protected FSprite _iceSprite;
    /// <summary>
    /// The knockback duration passed to the effect, set to 0.2 in Init.
    /// </summary>
    protected float _knockbackTime;
}
