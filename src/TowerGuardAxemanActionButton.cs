/*
 * Recruits a Tower Axeman, a ranged unit whose descriptions list separate open-field and in-tower
 * stats, including the stun length. It costs 10 gold, or 9 at level 2, with a 5-second recharge
 * and unlimited uses. DoSpecificAction creates the axeman and adds it to the battlefield. At
 * levels 1 and 2 it first sets the maximum attack range to 5 and the in-tower maximum to 8.
 * Damage, stun and minimum range are not touched here, so the values in the text come from the
 * unit itself.
 */
using System;
using System.Linq;

public class TowerGuardAxemanActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>Ranged unit trained in the defence of fortifications. Fast moving but, being lightly armoured, prefers throwing axes down from " +
        "the safety of tower walls. The impact of their heavy throwing axes stuns the target momentarily.</p>" +
        "<p>Health: 80</p>" +
        "<p>Damage: 14</p>" +
        "<p>Range: 4</p>" +
        "<p>Stun: Three quarters of a second</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 24</p>" +
        "<p>Range: 2-7</p>" +
        "<p>Stun: One and a half seconds</p>",
        "<p>Ranged unit trained in the defence of fortifications. Fast moving but, being lightly armoured, prefers throwing axes down from " +
        "the safety of tower walls. The impact of their heavy throwing axes stuns the target momentarily.</p>" +
        "<p>Health: 80</p>" +
        "<p>Damage: 14</p>" +
        "<p>Range: 5</p>" +
        "<p>Stun: Three quarters of a second</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 24</p>" +
        "<p>Range: 2-8</p>" +
        "<p>Stun: One and a half seconds</p>",
        "<p>Ranged unit trained in the defence of fortifications. Fast moving but, being lightly armoured, prefers throwing axes down from " +
        "the safety of tower walls. The impact of their heavy throwing axes stuns the target momentarily.</p>" +
        "<p>Health: 80</p>" +
        "<p>Damage: 14</p>" +
        "<p>Range: 5</p>" +
        "<p>Stun: Three quarters of a second</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 24</p>" +
        "<p>Range: 2-8</p>" +
        "<p>Stun: One and a half seconds</p>"
    };

    /// <summary>
    /// Entry 0 is empty since level 0 has no upgrade; entries 1 and 2 describe the range change in
    /// DoSpecificAction and the cost change in Init.
    /// </summary>
    protected string[] upgradeDescriptions = { 
    string.Empty, 
    "<p>Increase the axeman's maximum range to 5 (8 inside a tower) (+1).</p>", 
    "<p>Decrease gold cost to 9 (-1).</p>" 
    };

    public TowerGuardAxemanActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.TOWER_GUARD_AXEMAN;
        this.name = "Tower Axeman";
        this.buttonElementName = "button_tower_axeman";
        this.maximumUses = UNLIMITED_USES;
        this.rechargeTime = 5f;
        // Only level 2 lowers the cost; levels 0 and 1 pay 10.
        if (level > 1) {
            this.goldCost = 9;
        } else {
            this.goldCost = 10;
        }
    }

    public override string GetDescription(int level)
    {
        // LEVEL_LOCKED shows the level 0 text; other levels outside 0 to 2 overrun the array.
        if (level == LEVEL_LOCKED) return descriptions[0];
        else return descriptions[level];
    }

    public override string GetUpgradeDescription(int level)
    {
        return upgradeDescriptions[level];
    }

    protected override void DoSpecificAction()
    {
        TowerGuardAxeman axeman = new TowerGuardAxeman(this.actionButtonBar.battlefield);
        // The ranges are fixed values rather than a +1, so levels 1 and 2 get the same ranges and
        // differ only in cost.
        if (level > 0) {
            axeman.maximumAttackRange = 5f;
            axeman.maximumAttackRangeInTower = 8f;
        }
        this.actionButtonBar.battlefield.AddUnit(axeman);
    }
}
