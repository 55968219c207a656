/*
 * A cannonball fired east at one chosen target, driven by a state machine in Update. On the first
 * frame it jumps ahead. While flying it moves at speed 5, and its y follows a straight line from
 * the launch point to the target's current position; once its x reaches the target's x, it counts
 * as a hit. If the target dies in flight, it keeps flying to the target's x, embeds in the ground
 * and fades. HitUnit adds knockback and bleeding on top of the base hit.
 */
using UnityEngine;

public class CannonballTowerProjectile : Projectile
{
    /// <summary>
    /// The launch point, captured in Init, is the fixed end of the line that CalculateY
    /// interpolates along.
    /// </summary>
    protected float _startX;
    protected float _startY;

    protected Unit _shooter;
    protected Unit _target;
    /// <summary>
    /// This becomes true only after landing in REACHED_MAX_RANGE. It switches that branch to fading
    /// and turns on the sprite fade at the end of Update.
    /// </summary>
    protected bool _hitGround;
    protected FSprite _cannonballSprite;

    public CannonballTowerProjectile(Battlefield battlefield, Unit shooter, Unit target) 
        : base(battlefield,shooter)
	{
        _target = target;
        // The path comes from the target. It is used when landing, to drop the ball to that path's
        // ground height.
        _path = _target.path;
	}

    protected override void Init(Unit shooter)
    {
        // Damage and side are copied from the shooter. Direction is always EAST, which is why
        // every arrival test below uses >=.
        base.speed = 5f;
        _attackType = UnitAttackType.BLUNT;
        _positionInMetres.x = shooter.positionInMetres.x;
        _positionInMetres.y = shooter.positionInMetres.y;
        _startX = _positionInMetres.x;
        _startY = _positionInMetres.y;
        base.damage = shooter.damage;
        base.side = shooter.side;
        base.direction = UnitDirection.EAST;
        base.rangeLimitX = _positionInMetres.x + shooter.maximumAttackRange;
        this.SetState(ProjectileState.JUST_SHOT);
    }

    override protected void BuildContainer()
    {
        base.BuildContainer();

        _cannonballSprite = UIConstants.BattlefieldSprite("cannonball");
        _container.AddChild( _cannonballSprite );
    }


    override public void Update(float seconds)
    {
        // This runs before movement, so a target that dies mid-flight sends the ball to the ground
        // branch in the same frame.
        if (_state == ProjectileState.FLYING && _target.isDead)
        {
            this.SetState(ProjectileState.REACHED_MAX_RANGE);
        }

        float newX = this.positionInMetres.x;

        if (_state == ProjectileState.JUST_SHOT || _state == ProjectileState.FLYING)
        {
            if (_state == ProjectileState.JUST_SHOT)
            {

                // The first step adds DIRECTION_DX times DEFAULT_MAX_RANGE_FADING_TIME as a fixed
                // offset, scaled by neither speed nor seconds.
                newX += Unit.DIRECTION_DX[(int)this.direction] * DEFAULT_MAX_RANGE_FADING_TIME;
                SetState(ProjectileState.FLYING);
            }
            else
                newX += _speed * Unit.DIRECTION_DX[(int)this.direction] * seconds;

            // If the target is at or behind the new x, it is hit at once, and the ball's position
            // keeps its previous x.
            if (newX >= _target.positionInMetres.x)
            {
                this.hitUnit = _target;
                this.SetState(ProjectileState.HIT_TARGET);
            }
            else
            {
                _positionInMetres.x = newX;
                CalculateY();
            }
        }
        else if (_state == ProjectileState.HIT_TARGET)
        {
            // An embedded ball is removed at once if the unit is dead, cannot hold embedded
            // projectiles, or is attacking. Otherwise it fades out over the countdown.
            if (this.hitUnit.isDead || !this.hitUnit.isAbleToHaveEmbeddedProjectiles)
            {
                SetState(ProjectileState.GONE);
            }
            else if (this.hitUnit.state == UnitState.ATTACKING)
            {
                SetState(ProjectileState.GONE);
            }
            else
            {
                this._fadingCountdown -= seconds;
                if (_fadingCountdown < 0)
                    this.SetState(ProjectileState.GONE);
                else
                    _container.alpha = _fadingCountdown/DEFAULT_FADING_TIME;
            }
        }
        else if (_state == ProjectileState.REACHED_MAX_RANGE)
        {
            // After the target dies, the ball flies on until it reaches the target's x, and there
            // it lands.
            if (!_hitGround)
            {
                newX += _speed * Unit.DIRECTION_DX[(int)this.direction] * seconds;
                _positionInMetres.x = newX;
                if (newX >= _target.positionInMetres.x)
                {
                    _hitGround = true;
                    // The ball snaps to its path's ground height and swaps to the
                    // embedded-in-ground image.
                    _positionInMetres.y = Unit.PATH_Y[_path];
                    _fadingCountdown = DEFAULT_FADING_TIME;
                    _cannonballSprite.SetElementByName("cannonball_embedded_ground");
                }
                else
                {
                    CalculateY();
                }
            }
            else
            {
                this._fadingCountdown -= seconds;
                if (_fadingCountdown < 0)
                    this.SetState(ProjectileState.GONE);

            }
        }
        else if (_state == ProjectileState.GONE)
        {
            return;
        }

        // Alpha is the remaining fraction of the fade. For example, with half of
        // DEFAULT_FADING_TIME left, alpha is 0.5.
        if (_state == ProjectileState.HIT_TARGET || _hitGround)
        {
            _cannonballSprite.alpha = _fadingCountdown / DEFAULT_FADING_TIME;
        }
    }

    public override void HitUnit(Unit hitUnit)
    {
        base.HitUnit(hitUnit);

        EffectsManager.ApplyKnockbackEffect(hitUnit, 5f, 0.5f);
        // The bleed is three times the copied shooter damage, so a shooter with 10 damage causes
        // 30.
        EffectsManager.ApplyBleedingEffect(hitUnit, damage * 3, 0.5f);
    }

    protected void CalculateY()
    {
        // CalculateY interpolates y by the share of the x distance already covered. For a launch
        // at (0,2) and a target at (4,1), at x=1 the share is 0.25 and y=1.75. Because the
        // target's current position is read, the line bends as the target moves.
        float dx = _target.positionInMetres.x - _startX;
        float d = positionInMetres.x - _startX;
        float propTraveled = d/dx;
        float dY = _target.positionInMetres.y - _startY;
        float newY = _startY + propTraveled*dY;
        _positionInMetres.y = newY;
    }
}
