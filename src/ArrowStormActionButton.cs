/*
 * A free, unlimited-use volley. Each press fires two arrow projectiles at every living, attackable
 * unit not on the GOOD side. The arrows are launched from an invisible DummyArrowShooter that
 * carries the damage and the launch point given to each projectile. Init chooses the recharge from
 * the level, and DoSpecificAction chooses the damage.
 */
using System;

using UnityEngine;


public class ArrowStormActionButton : ActionButton {
	
	protected string[] descriptions = new string[] 
	{			
		"<p>Call in a volley of arrows down on your foes; does 18 damage to each enemy unit of the battlefield.</p><p>Recharge: 20 seconds</p>",
		"<p>Call in a volley of arrows down on your foes; does 22 damage to each enemy unit of the battlefield.</p><p>Recharge: 20 seconds</p>",
		"<p>Call in a volley of arrows down on your foes; does 22 damage to each enemy unit of the battlefield.</p><p>Recharge: 16 seconds</p>"
	};
	
	protected string[] upgradeDescriptions = new string[] 
	{			
		string.Empty,
		"<p>Does 22 damage to each enemy (+4).</p>",
		"<p>Recharge time reduced to 16 seconds (-4).</p>"
	};
	
	public ArrowStormActionButton (int level = 0) : base(level)
	{ 
		
	}
	
	public override void Init()
	{
		id = ActionButtons.ARROW_STORM;
		name = "Arrow Storm";
		goldCost = 0;
		buttonElementName = "button_arrow_storm";
		maximumUses = UNLIMITED_USES;
		
		// The recharge is 20 s at levels 0 and 1 and 16 s at level 2. Any other level leaves it
		// unassigned here.
		switch (level)
		{
		case 0:
		case 1:
			rechargeTime = 20;
			break;
		case 2:
			rechargeTime = 16;
			break;
		}		
	}	
	
	public override string GetDescription(int level)
	{		
		if (level == LEVEL_LOCKED)
		{
			return descriptions[0];
		}
		
		return descriptions[level];
	}
	
	public override string GetUpgradeDescription(int level)
	{
		return upgradeDescriptions[level];
	}
	
	protected override void DoSpecificAction()
	{
		// The damage is per arrow: 9 at level 0 and 11 from level 1 on. With two arrows per enemy,
		// that makes the 18 and 22 the descriptions quote.
		int baseDamage = 9;
		
		if (level >= 1)
		{
			baseDamage += 2;
		}
		
		DummyArrowShooter shooter = new DummyArrowShooter(actionButtonBar.battlefield);
		shooter.damage = baseDamage;
		
		for (int i = 0; i < actionButtonBar.battlefield.unitList.Count; i ++)
		{
			// Skips dead, unattackable and GOOD-side units, so allied units are never targeted.
			if (!actionButtonBar.battlefield.unitList[i].isDead && actionButtonBar.battlefield.unitList[i].isAttackable && actionButtonBar.battlefield.unitList[i].side != UnitAllegiance.GOOD)
			{
				for (int j = 0; j < 2; j++)
				{
					// Each arrow gets a new random launch point between -12 and -10 metres on both
					// axes. One shooter can serve every arrow because it is moved before each
					// projectile is built.
					shooter.SetPositionInMetres(UnityEngine.Random.Range(-12f, -10f), UnityEngine.Random.Range(-12f, -10f));
					TowerArrowProjectile arrow = new TowerArrowProjectile(actionButtonBar.battlefield, shooter, actionButtonBar.battlefield.unitList[i]);
					
					actionButtonBar.battlefield.AddProjectile(arrow);
				}
			}
		}

        _actionButtonBar.battlefield.PlaySoundAt("sounds/arrow_storm", 0f, 1f);
	}
}

/// <summary>
/// An invisible GOOD-side unit used only as the source of projectiles. It builds no container, sets
/// up no animation and creates no projectile of its own, and it is not passed to AddUnit here.
/// </summary>
class DummyArrowShooter : ProjectileUnit
{
	public DummyArrowShooter(Battlefield battlefield) : base(battlefield)
	{
		
	}

	protected override void Init()
	{
		side = UnitAllegiance.GOOD;
	}

	protected override void BuildContainer()
	{

	}

	public override Projectile CreateProjectile()
	{
		return null;
	}

	public override void DoShootProjectileEffects()
	{

	}

	protected override void SetUpAnimationForNewState(UnitState newState)
	{
		
	}
}
