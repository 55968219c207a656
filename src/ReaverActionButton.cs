/*
 * Recruits a Reaver onto the battlefield each time the button fires. Init sets unlimited uses, a
 * 0.5-second recharge and a cost of 5 gold, or 4 at level 2. DoSpecificAction builds the unit,
 * applies the level bonus to its stats and adds it to the battlefield.
 */
using System.Linq;

public class ReaverActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>A grizzled veteran from the northlands. Combining decent armour with good speed, these fearless warriors throw " +
        "themselves into the fray, holding the enemy back from the vulnerable archers.</p>" +
        "<p>Health: 150</p>" +
        "<p>Damage: 6</p>",
        "<p>A grizzled veteran from the northlands. Combining decent armour with good speed, these fearless warriors throw " +
        "themselves into the fray, holding the enemy back from the vulnerable archers.</p>" +
        "<p>Health: 160</p>" +
        "<p>Damage: 7</p>",
        "<p>A grizzled veteran from the northlands. Combining decent armour with good speed, these fearless warriors throw " +
        "themselves into the fray, holding the enemy back from the vulnerable archers.</p>" +
        "<p>Health: 160</p>" +
        "<p>Damage: 7</p>"
    };

    /// <summary>
    /// Entry n is what level n adds over the one before; level 0 adds nothing, so its entry is
    /// empty.
    /// </summary>
    protected string[] upgradeDescriptions = { string.Empty, "<p>Increase damage to 7 (+1) and health to 160 (+10).</p>", "<p>Decrease gold cost to 4 (-1).</p>" };

    public ReaverActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.REAVER;
        this.name = "Reaver";
        this.buttonElementName = "button_reaver";
        this.maximumUses = UNLIMITED_USES;
        this.rechargeTime = 0.5f;
        // Only level 2 lowers the cost; level 1 still pays the same 5 gold as level 0.
        if (level == 2) {
            this.goldCost = 4;
        } else {
            this.goldCost = 5;
        }
    }

    public override string GetDescription(int level)
    {
        // LEVEL_LOCKED reuses the level 0 text; levels outside 0 to 2 would overrun the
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
        Reaver reaver = new Reaver(this.actionButtonBar.battlefield);
        // The bonus is added to the unit's own values rather than set outright. Against the 150
        // health and 6 damage in the level 0 text, this gives the 160 and 7 listed for levels 1
        // and 2.
        if (level > 0) {
            reaver.maxHealth += 10;
            reaver.damage++;
        }
        this.actionButtonBar.battlefield.AddUnit(reaver);
    }
}
