/*
 * An arrow that, on hitting a unit, does the normal arrow hit and then applies poison with its
 * stored damage; its sprite is tinted with the poison colour when its container is built.
 */
using UnityEngine;

public class PoisonArrowProjectile : ArrowProjectile {
    protected int _poisonDamage;

    /// <summary>
    /// This constructor leaves _poisonDamage at 0 until the poisonDamage property is set, so a hit
    /// still applies poison but with zero damage.
    /// </summary>
    public PoisonArrowProjectile(Battlefield battlefield, Unit shooter) : base (battlefield, shooter) { }
    public PoisonArrowProjectile(Battlefield battlefield, Unit shooter, int damage) : this(battlefield, shooter) {
        _poisonDamage = damage;
    }

    protected override void BuildContainer() {
        base.BuildContainer();
        _arrowSprite.color = PoisonEffect.ADDITIVE_COLOR;
    }

    public int poisonDamage{
        get { return _poisonDamage; }
        set { _poisonDamage = value; }
    }

    public override void HitUnit (Unit hitUnit)
    {
        base.HitUnit (hitUnit);
        // Poison goes on only after the base hit has been handled.
        EffectsManager.ApplyPoisonEffect(hitUnit, _poisonDamage);
    }
}
