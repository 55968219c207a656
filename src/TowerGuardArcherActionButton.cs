/*
 * Recruits a Tower Archer, a ranged unit whose descriptions list separate open-field and in-tower
 * stats. It costs 10 gold, or 9 at level 2, with a 5-second recharge and unlimited uses.
 * DoSpecificAction builds the archer and adds it to the battlefield. At levels 1 and 2 it first
 * sets the maximum attack range to 6 and the in-tower maximum to 9. Damage and minimum range are
 * not touched here, so they come from the unit itself.
 */
using System;
using System.Linq;

public class TowerGuardArcherActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>Ranged unit trained in the defence of fortifications. Fast moving but, being very lightly armoured, " +
        "prefers firing down from the safety of tower walls.</p>" +
        "<p>Health: 70</p>" +
        "<p>Damage: 14</p>" +
        "<p>Range: 5</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, " +
        "but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 24</p>" +
        "<p>Range: 2-8</p>",
        "<p>Ranged unit trained in the defence of fortifications. Fast moving but, being very lightly armoured, " +
        "prefers firing down from the safety of tower walls.</p>" +
        "<p>Health: 70</p>" +
        "<p>Damage: 14</p>" +
        "<p>Range: 6</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, " +
        "but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 24</p>" +
        "<p>Range: 2-9</p>",
        "<p>Ranged unit trained in the defence of fortifications. Fast moving but, being very lightly armoured, " +
        "prefers firing down from the safety of tower walls.</p>" +
        "<p>Health: 70</p>" +
        "<p>Damage: 14</p>" +
        "<p>Range: 6</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, " +
        "but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 24</p>" +
        "<p>Range: 2-9</p>"
    };

    /// <summary>
    /// Entry 0 is empty since level 0 adds nothing; entries 1 and 2 describe the range and cost
    /// changes that DoSpecificAction and Init apply.
    /// </summary>
    protected string[] upgradeDescriptions = { 
    string.Empty, 
    "<p>Increase the archer's maximum range to 6 (9 inside a tower) (+1).</p>", 
    "<p>Decrease gold cost to 9 (-1).</p>" 
    };

    public TowerGuardArcherActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.TOWER_GUARD_ARCHER;
        this.name = "Tower Archer";
        this.buttonElementName = "button_tower_archer";
        this.maximumUses = UNLIMITED_USES;
        this.rechargeTime = 5f;
        // Only level 2 is cheaper; levels 0 and 1 both cost 10.
        if (level > 1) {
            this.goldCost = 9;
        } else {
            this.goldCost = 10;
        }
    }

    public override string GetDescription(int level)
    {
        // LEVEL_LOCKED shows the level 0 text; any other level outside 0 to 2 overruns the
        // three-entry array.
        if (level == LEVEL_LOCKED) return descriptions[0];
        else return descriptions[level];
    }

    public override string GetUpgradeDescription(int level)
    {
        return upgradeDescriptions[level];
    }

    protected override void DoSpecificAction()
    {
        TowerGuardArcher archer = new TowerGuardArcher(this.actionButtonBar.battlefield);
        // The ranges are assigned as fixed values, not incremented, so levels 1 and 2 get
        // identical ranges and differ only in cost.
        if (level > 0) {
            archer.maximumAttackRange = 6f;
            archer.maximumAttackRangeInTower = 9f;
        }
        this.actionButtonBar.battlefield.AddUnit(archer);
    }
}
