/*
 * Sells one Harrier per press for 7 gold, with unlimited uses and a 3 second recharge. The
 * upgrades change only the spawned unit: level 1 raises its attack range, and level 2 raises both
 * its range and its damage.
 */
using System;

public class HarrierActionButton : ActionButton
{
	/// <summary>
	/// All three level entries are the same text, showing the base stats.
	/// </summary>
	protected string[] descriptions = new string[]
	{
		"<p>Very lightly armoured, but speedy, these warriors rush to support the front line troops, harrying the enemy mercilessly.</p>" +
		"<p>Health: 70</p>" +
		"<p>Damage: 12</p>" +
		"<p>Range: 5</p>",
		"<p>Very lightly armoured, but speedy, these warriors rush to support the front line troops, harrying the enemy mercilessly.</p>" +
		"<p>Health: 70</p>" +
		"<p>Damage: 12</p>" +
		"<p>Range: 5</p>",
		"<p>Very lightly armoured, but speedy, these warriors rush to support the front line troops, harrying the enemy mercilessly.</p>" +
		"<p>Health: 70</p>" +
		"<p>Damage: 12</p>" +
		"<p>Range: 5</p>"
	};

	protected string[] upgradeDescriptions = new string[]
	{
		string.Empty,
		"<p>Increase the harrier's range to 6 (+1).</p>",
		"<p>Increase the harrier's damage to 15 (+3).</p>"
	};

	public HarrierActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.HARRIER;
		name = "Harrier";
		goldCost = 7;
		buttonElementName = "button_harrier";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 3f;
	}

	public override string GetDescription(int level)
	{
		if(level == LEVEL_LOCKED)
		{
			return descriptions[0];
		}
		else
		{
			return descriptions[level];
		}
	}

	public override string GetUpgradeDescription(int level)
	{
		return upgradeDescriptions[level];
	}

	protected override void DoSpecificAction()
	{
		Harrier harrier = new Harrier(actionButtonBar.battlefield);
		// Each case repeats the lower level's changes, so level 2 gets +1 range and +3 damage,
		// turning the stated range 5 and damage 12 into 6 and 15. A level outside 0 to 2 matches
		// no case and spawns an unmodified Harrier.
		switch(level)
		{
			case 0:
			{
			}
			break;
			case 1:
			{
				harrier.maximumAttackRange++;
			}
			break;
			case 2:
			{
				harrier.maximumAttackRange++;
				harrier.damage = harrier.damage + 3;
			}
			break;
		}

		actionButtonBar.battlefield.AddUnit(harrier);
	}
}
