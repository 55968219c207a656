/*
 * A free, unlimited-use volley. Each press sends one axe projectile at every living, attackable
 * unit not on the GOOD side, and each axe also stuns its target. The axes come from an invisible
 * DummyAxeShooter that carries a fixed 16 damage. Upgrades change only the stun time and the
 * recharge, never the damage.
 */
using System;

using UnityEngine;


public class AxeAvalancheActionButton : ActionButton {
	
	protected string[] descriptions = new string[] 
	{			
		"<p>Hail down a volley of throwing axes on your foes; does 16 damage to each enemy unit of the battlefield, and also stuns them for 1 second.</p><p>Recharge: 20 seconds</p>",
		"<p>Hail down a volley of throwing axes on your foes; does 16 damage to each enemy unit of the battlefield, and also stuns them for 2 seconds.</p><p>Recharge: 20 seconds</p>",
		"<p>Hail down a volley of throwing axes on your foes; does 16 damage to each enemy unit of the battlefield, and also stuns them for 2 seconds.</p><p>Recharge: 16 seconds</p>"
	};
	
	protected string[] upgradeDescriptions = new string[] 
	{			
		string.Empty,
		"<p>Doubles enemy stun time  (+1 second).</p>",
		"<p>Recharge time reduced to 16 seconds (-4).</p>"
	};
	
	public AxeAvalancheActionButton (int level = 0) : base(level)
	{ 
		
	}
	
	public override void Init()
	{
		id = ActionButtons.AXE_AVALANCHE;
		name = "Axe Avalanche";
		goldCost = 0;
		buttonElementName = "button_axe_avalanche";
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
		DummyAxeShooter shooter = new DummyAxeShooter(actionButtonBar.battlefield);
		shooter.damage = 16;
		
		for (int i = 0; i < actionButtonBar.battlefield.unitList.Count; i ++)
		{
			// One axe goes to each target, where Arrow Storm sends two arrows.
			if (!actionButtonBar.battlefield.unitList[i].isDead && actionButtonBar.battlefield.unitList[i].isAttackable && actionButtonBar.battlefield.unitList[i].side != UnitAllegiance.GOOD)
			{
				// The launch point is random for each target: between -11 and -6 metres on the
				// first axis and between -4 and -1 on the second.
				shooter.SetPositionInMetres(UnityEngine.Random.Range(-11f, -6f), UnityEngine.Random.Range(-4f, -1f));
					TowerAxeProjectile axe = new TowerAxeProjectile(actionButtonBar.battlefield, shooter, actionButtonBar.battlefield.unitList[i]);
				// The stun is 1 s at level 0 and 2 s from level 1 on. It is set on the axe after
				// construction and before AddProjectile.
				if (level >= 1)
				{
					axe.stunTime = 2.0f;
				}
				else
				{
					axe.stunTime = 1.0f;
				}
					
					actionButtonBar.battlefield.AddProjectile(axe);
			}
		}
		
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/axe_avalanche", 1);
	}
}

/// <summary>
/// An invisible GOOD-side unit used only as the source of the axes. It builds no container, sets up
/// no animation and creates no projectile of its own.
/// </summary>
class DummyAxeShooter : ProjectileUnit
{
	public DummyAxeShooter(Battlefield battlefield) : base(battlefield)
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
