/*
 * Raises the battlefield's gold income by one tax collector per use, up to four uses with a
 * 5-second recharge. DoSpecificAction asks the battlefield to add the collector and then reads
 * back the new generation rate to show a toast. It also plays a coin sound. Init prices each use
 * at 10, 9 or 8 gold by level.
 */
using System;

public class TaxCollectorActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>Recruiting a tax collector increases gold income by an extra 15 per minute.</p>" +
        "<p>Maximum uses: 4</p>" +
        "<p>Without tax collectors, the standard gold income is 30 per minute.</p>" +
        "<p>A full complement of 4 tax collectors will increase this to a maximum of 90 per minute.</p>",
        "<p>Recruiting a tax collector increases gold income by an extra 15 per minute.</p>" +
        "<p>Maximum uses: 4</p>" +
        "<p>Without tax collectors, the standard gold income is 30 per minute.</p>" +
        "<p>A full complement of 4 tax collectors will increase this to a maximum of 90 per minute.</p>",
        "<p>Recruiting a tax collector increases gold income by an extra 15 per minute.</p>" +
        "<p>Maximum uses: 4</p>" +
        "<p>Without tax collectors, the standard gold income is 30 per minute.</p>" +
        "<p>A full complement of 4 tax collectors will increase this to a maximum of 90 per minute.</p>"
    };

    /// <summary>
    /// Entry n gives the cost reached at level n, matching Init; level 0 has no upgrade, so its
    /// entry is empty.
    /// </summary>
    protected string[] upgradeDescriptions = { string.Empty, "<p>Reduces gold cost to 9 (-1).</p>", "<p>Reduces gold cost to 8 (-1).</p>" };

    public TaxCollectorActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.TAX_COLLECTOR;
        this.name = "Tax Collector";
        // This default cost is kept for any level other than 0, 1 or 2, because the chain below
        // has no final else.
        this.goldCost = 10;
        this.buttonElementName = "button_tax_collector";
        this.maximumUses = 4;
        this.rechargeTime = 5f;
        if (level == 0) {
            this.goldCost = 10;
        } else if (level == 1) {
            this.goldCost = 9;
        } else if (level == 2) {
            this.goldCost = 8;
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
        // Adds the tax collector's income to battlefield income
        this.actionButtonBar.battlefield.AddTaxCollector();

        // Show a UI message describing the effect
        float gold = this.actionButtonBar.battlefield.goldGenerationRate;
        // The rate is read only after AddTaxCollector, so the figure includes the new collector.
        // Multiplying by 60 treats the rate as per second: a rate of 0.75 shows "Income: 45 per
        // minute". The int cast truncates any fraction.
        String effect = "Income: " + (int)(gold * 60f) + " per minute";
        UndeadInvasionBehaviour.INSTANCE.ShowToast(effect);

        // Play coin sound for adding a tax collector!
        UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/coins", 1f);
    }
}
