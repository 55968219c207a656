/*
 * Adds a thief that raises the battlefield's gold income, with four uses allowed and no gold cost.
 * It calls the same battlefield AddTaxCollector method as the tax collector button. It then
 * reports the new per-minute income in a toast and plays a coin sound. Upgrades shorten the
 * recharge from 20 seconds to 16 at level 1 and to 12 at level 2.
 */
using System;

public class ThiefActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>Recruiting a thief increases gold income by an extra 15 per minute.</p>" +
        "<p>Maximum uses: 4</p>" +
        "<p>Without thieves, the standard gold income is 30 per minute.</p>" +
        "<p>A full complement of 4 thieves will increase this to a maximum of 90 per minute.</p>",
        "<p>Recruiting a thief increases gold income by an extra 15 per minute.</p>" +
        "<p>Maximum uses: 4</p>" +
        "<p>Without thieves, the standard gold income is 30 per minute.</p>" +
        "<p>A full complement of 4 thieves will increase this to a maximum of 90 per minute.</p>",
        "<p>Recruiting a thief increases gold income by an extra 15 per minute.</p>" +
        "<p>Maximum uses: 4</p>" +
        "<p>Without thieves, the standard gold income is 30 per minute.</p>" +
        "<p>A full complement of 4 thieves will increase this to a maximum of 90 per minute.</p>",
    };

    /// <summary>
    /// Each entry gives the recharge reached at that level, matching Init; entry 0 is empty since
    /// level 0 is the base.
    /// </summary>
    protected string[] upgradeDescriptions = { string.Empty, "<p>Reduces recharge time to 16 seconds (-4).</p>", "<p>Reduces recharge time to 12 seconds (-4).</p>" };

    public ThiefActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.THIEF;
        this.name = "Thief";
        this.goldCost = 0;
        this.buttonElementName = "button_thief";
        this.maximumUses = 4;
        this.rechargeTime = 20f;
        // Levels other than 1 and 2, including level 0, keep the 20-second recharge.
        if (level == 1)
        {
            this.rechargeTime = 16f;
        }
        else if (level == 2)
        {
            this.rechargeTime = 12f;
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
        // The rate is read only after AddTaxCollector, so the figure counts the new thief. A
        // per-second rate of 0.5 times 60 shows 30 per minute, and the int cast drops any
        // fraction.
        String effect = "Income: " + (int)(gold * 60f) + " per minute";
        UndeadInvasionBehaviour.INSTANCE.ShowToast(effect);

        // Play coin sound for adding a thief!
        UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/coins", 1f);
    }
}
