/*
 * Recruits a Brigand, a ranged tower-guard unit, for a flat 10 gold at every level, with a
 * 5-second recharge and unlimited uses. Both upgrades change the unit rather than the price. Level
 * 1 raises the maximum range to 6 and the in-tower range to 9. Level 2 keeps that and also sets
 * poison damage to 6. DoSpecificAction applies these to the new unit before adding it to the
 * battlefield.
 */
using System;
using System.Linq;

public class TowerGuardBrigandActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>Ranged unit trained in the defence of fortifications. Fast moving but, being very lightly armoured, " +
        "prefers firing down from the safety of tower walls.</p>" +
        "<p>Health: 70</p>" +
        "<p>Damage: 12 (+3 poison)</p>" +
        "<p>Range: 5</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, " +
        "but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 22</p>" +
        "<p>Range: 2-8</p>",
        "<p>Ranged unit trained in the defence of fortifications. Fast moving but, being very lightly armoured, " +
        "prefers firing down from the safety of tower walls.</p>" +
        "<p>Health: 70</p>" +
        "<p>Damage: 12 (+3 poison)</p>" +
        "<p>Range: 6</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, " +
        "but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 22 (+3 poison)</p>" +
        "<p>Range: 2-9</p>",
        "<p>Ranged unit trained in the defence of fortifications. Fast moving but, being very lightly armoured, " +
        "prefers firing down from the safety of tower walls.</p>" +
        "<p>Health: 70</p>" +
        "<p>Damage: 12 (+6 poison)</p>" +
        "<p>Range: 6</p>" +
        "<p>Once defending a fortification, this unit has higher range and does greater damage, " +
        "but cannot attack enemy units that are too close:</p>" +
        "<p>Damage: 22 (+6 poison)</p>" +
        "<p>Range: 2-9</p>"
    };

    /// <summary>
    /// Entry 0 is empty because level 0 adds nothing; entries 1 and 2 match the two checks in
    /// DoSpecificAction.
    /// </summary>
    protected string[] upgradeDescriptions = { 
    string.Empty, 
    "<p>Increase the brigand's maximum range to 6 (9 inside a tower) (+1).</p>", 
    "<p>Increase the brigand's poison damage to 6 (+3).</p>" 
    };

    public TowerGuardBrigandActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.TOWER_GUARD_BRIGAND;
        this.name = "Brigand";
        this.buttonElementName = "button_brigand";
        this.maximumUses = UNLIMITED_USES;
        this.rechargeTime = 5f;
        // The cost does not depend on level, because this button's second upgrade raises poison
        // damage instead of lowering the price.
        this.goldCost = 10;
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
        TowerGuardBrigand brigand = new TowerGuardBrigand(this.actionButtonBar.battlefield);
        // The two checks are separate, not else-if, so level 2 gets both the longer ranges and the
        // higher poison.
        if (level > 0) {
            brigand.maximumAttackRange = 6f;
            brigand.maximumAttackRangeInTower = 9f;
        }
        if (level > 1) {
            // Set outright rather than added, giving the 6 poison listed for level 2 against the 3
            // in the earlier texts.
            brigand.poisonDamage = 6;
        }
        this.actionButtonBar.battlefield.AddUnit(brigand);
    }
}
