/*
 * Tower arrow that tints its sprite with the poison additive color and, after the normal arrow
 * hit, poisons the struck unit with its stored damage.
 */
using UnityEngine;

public class TowerPoisonArrowProjectile : TowerArrowProjectile
{
	protected int _poisonDamage;

	public TowerPoisonArrowProjectile(Battlefield battlefield, Unit shooter, Unit target) : base(battlefield, shooter, target)
	{
	}
	
	public TowerPoisonArrowProjectile(Battlefield battlefield, Unit shooter, Unit target, int damage) : this(battlefield, shooter, target)
	{
		_poisonDamage = damage;
	}

	override protected void BuildContainer()
	{
		base.BuildContainer();
		
		_arrowSprite.color = PoisonEffect.ADDITIVE_COLOR;
	}

	public int poisonDamage
	{
		get { return _poisonDamage; }
		set { _poisonDamage = value; }
	}

	/// <summary>
	/// Do the hit!
	/// </summary>
	/// <param name="hitUnit"></param>
	override public void HitUnit(Unit hitUnit)
	{
		base.HitUnit(hitUnit);
		
		// Damage is zero unless the four-argument constructor or the setter supplied it.
		EffectsManager.ApplyPoisonEffect(hitUnit, _poisonDamage);
	}
}
