/*
 * Recruits a Tower Wizard, a ranged unit whose descriptions list open-field and in-tower stats
 * with knockback. It costs 10 gold, or 9 at level 2, with a 5-second recharge and unlimited uses.
 * DoSpecificAction builds the wizard and adds it to the battlefield. At levels 1 and 2 it first
 * sets the maximum attack range to 5 and the in-tower maximum to 8. Damage, knockback and minimum
 * range are not set here, so they come from the unit itself.
 */
using System;
using System.Linq;

public class TowerGuardWizardActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>Master of manipulating the natural elements, and trained in the defence of fortifications. Fast moving but, being very lightly armoured, " +
        "prefers raining fire down from the safety of tower walls.</p>" +
        "<p>Health: 70</p>" +
        "<p>Damage: 14</p>" +
        "<p>Range: 4</p>" +
        "<p>Knockback</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 24</p>" +
        "<p>Range: 2-7</p>" +
        "<p>Knockback</p>",
        "<p>Master of manipulating the natural elements, and trained in the defence of fortifications. Fast moving but, being very lightly armoured, " +
        "prefers raining fire down from the safety of tower walls.</p>" +
        "<p>Health: 70</p>" +
        "<p>Damage: 14</p>" +
        "<p>Range: 5</p>" +
        "<p>Knockback</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, " +
        "but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 24</p>" +
        "<p>Range: 2-8</p>" +
        "<p>Knockback</p>",
        "<p>Master of manipulating the natural elements, and trained in the defence of fortifications. Fast moving but, being very lightly armoured, " +
        "prefers raining fire down from the safety of tower walls.</p>" +
        "<p>Health: 70</p>" +
        "<p>Damage: 14</p>" +
        "<p>Range: 5</p>" +
        "<p>Knockback</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, " +
        "but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 24</p>" +
        "<p>Range: 2-8</p>" +
        "<p>Knockback</p>"
    };

    /// <summary>
    /// Entry 0 is empty since level 0 has no upgrade; entry 1 is the range change in
    /// DoSpecificAction and entry 2 the cost change in Init.
    /// </summary>
    protected string[] upgradeDescriptions = { 
    string.Empty, 
    "<p>Increase the wizard's maximum range to 5 (8 inside a tower) (+1).</p>", 
    "<p>Decrease gold cost to 9 (-1).</p>" 
    };

    public TowerGuardWizardActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.TOWER_GUARD_WIZARD;
        this.name = "Tower Wizard";
        this.buttonElementName = "button_tower_wizard";
        this.maximumUses = UNLIMITED_USES;
        this.rechargeTime = 5f;
        // Only level 2 is cheaper; levels 0 and 1 cost 10.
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
        TowerGuardWizard wizard = new TowerGuardWizard(this.actionButtonBar.battlefield);
        // These are fixed values rather than increments, so levels 1 and 2 give identical ranges
        // and differ only in gold cost.
        if (level > 0) {
            wizard.maximumAttackRange = 5f;
            wizard.maximumAttackRangeInTower = 8f;
        }
        this.actionButtonBar.battlefield.AddUnit(wizard);
    }
}
