/// <summary>
/// An axe thrown by a unit, which stuns whatever it hits. Init copies the shooter's position,
/// damage, side and path, and fixes a horizontal range limit beyond the shooter. BuildContainer
/// adds a spinning axe sprite. Update advances the spin only while the axe is in the air. After the
/// base class handles a hit, HitUnit applies the stun.
/// </summary>
public class AxeProjectile : Projectile
{
    protected static FSpriteAnimation FLYING_AXE_ANIMATION;

    static AxeProjectile()
    {
        FLYING_AXE_ANIMATION = new FSpriteAnimation();
        // Twelve frames at 0.025 s each make one full spin every 0.3 s.
        FLYING_AXE_ANIMATION.AddFrame("axe_0", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_1", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_2", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_3", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_4", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_5", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_6", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_7", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_8", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_9", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_10", 0.025f);
        FLYING_AXE_ANIMATION.AddFrame("axe_11", 0.025f);
    }

    protected float _stunTime;

    protected FSprite _axeSprite;
    protected FSpriteAnimator _axeAnimator;

    public AxeProjectile(Battlefield battlefield, Unit shooter) : base(battlefield, shooter)
    {
    }

    protected override void Init(Unit shooter) {
        speed = 5f;
        stunTime = 0.75f;

        _attackType = UnitAttackType.BLUNT;

        _positionInMetres.x = shooter.positionInMetres.x;
        _positionInMetres.y = shooter.positionInMetres.y - 0.1f;

        damage = shooter.damage;

        side = shooter.side;
        path = shooter.path;
        // set direction and range limits

        if (side == UnitAllegiance.GOOD)
        {
            direction = UnitDirection.EAST;
            // The limit is the shooter's maximum attack range plus 0.2 m from the start. For
            // example, starting at x = 3 with range 4 puts it at 7.2.
            rangeLimitX = _positionInMetres.x + shooter.maximumAttackRange + 0.2f;
        }
        else if (side == UnitAllegiance.EVIL)
        {
            // Any side other than GOOD or EVIL leaves direction and rangeLimitX unset here.
            direction = UnitDirection.WEST;
            rangeLimitX = _positionInMetres.x - shooter.maximumAttackRange - 0.2f;
        }
        SetState(ProjectileState.JUST_SHOT);
    }

    protected override void BuildContainer() {
        base.BuildContainer();

        _axeAnimator = new FSpriteAnimator(FLYING_AXE_ANIMATION);
        _axeAnimator.SkipToFrame(2);

        // The sprite is created from the animator's current frame, so SkipToFrame must run first.
        _axeSprite = UIConstants.BattlefieldSprite(_axeAnimator.GetCurrentFrame());
        _axeAnimator.target = _axeSprite;
       
        _axeSprite.y = -7f;

        _container.AddChild(_axeSprite);
    }

    public override void SetState(ProjectileState state) {
        if (state == _state)
        {
            // Returning early on an unchanged state stops base.SetState and the sprite swap from
            // repeating.
            return;
        }
        base.SetState(state);

        if (_state == ProjectileState.HIT_TARGET)
        {
            // HIT_TARGET is not a flying state, so Update stops animating and this image stays.
            _axeSprite.SetElementByName("axe_embedded");
        }
    }

    public override void Update(float seconds) {
        base.Update(seconds);

        if (_state == ProjectileState.FLYING || _state == ProjectileState.REACHED_MAX_RANGE)
        {
            _axeAnimator.Update(seconds);
        }
    }

    public float stunTime {
        get {
            return _stunTime;
        }
        set {
            _stunTime = value;
        }
    }

    public override void HitUnit(Unit hitUnit) {
        base.HitUnit(hitUnit);

        // The stun lasts stunTime seconds, which Init sets to 0.75.
        EffectsManager.ApplyStunEffect(hitUnit, stunTime);
    }
}
