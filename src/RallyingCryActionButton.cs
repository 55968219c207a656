/// <summary>
/// Gives every living GOOD unit an inspiration effect through EffectsManager, then plays the
/// rallying cry sound. DoSpecificAction passes 2f and a duration of 6 seconds at level 0, or 7.5
/// seconds at levels 1 and 2, matching the upgrade text. Init charges no gold, allows unlimited
/// uses and sets a 20-second recharge, which is cut to 16 only at level 2. Descriptions and upgrade
/// texts are chosen by level. LEVEL_LOCKED shows the level 0 text, and any other level outside 0 to
/// 2 overruns the arrays.
/// </summary>
public class RallyingCryActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>The shieldmaiden rallies her troops; her encouragement spurs them to greater efforts.</p>" +
        "<p>Inspiration: 6 seconds</p>",
        "<p>The shieldmaiden rallies her troops; her encouragement spurs them to greater efforts.</p>" +
        "<p>Inspiration: 7.5 seconds</p>",
        "<p>The shieldmaiden rallies her troops; her encouragement spurs them to greater efforts.</p>" +
        "<p>Inspiration: 7.5 seconds</p>"
    };

    protected string[] upgradeDescriptions = { string.Empty, "<p>Effect lasts 7.5 seconds (+1.5).</p>", "<p>Recharge time reduced to 16 seconds (-4).</p>" };

    public RallyingCryActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.RALLYING_CRY;
        this.name = "Rallying Cry";
        this.goldCost = 0;
        this.buttonElementName = "button_rallying_cry";
        this.maximumUses = UNLIMITED_USES;
        this.rechargeTime = 20f;
        if (level == 2) {
            this.rechargeTime = 16;
        }
    }

    public override string GetDescription(int level)
    {
        if (level == LEVEL_LOCKED) return descriptions[0];
        else return descriptions[level];
    }

    public override string GetUpgradeDescription(int level)
    {
        return upgradeDescriptions[level];
    }

    protected override void DoSpecificAction()
    {
        float duration = 6f;
        if (level > 0) duration = 7.5f;
        // Apply all effects to friendly units
        for (int i = 0; i < this.actionButtonBar.battlefield.unitList.Count; i++) {
            Unit unit = this.actionButtonBar.battlefield.unitList[i];
            if (!unit.isDead && unit.side == UnitAllegiance.GOOD) {
                EffectsManager.ApplyInspirationEffect(unit, 2f, duration);
            }
        }
        // Play your sound
        UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/rallying_cry", 1f);
    }
}
