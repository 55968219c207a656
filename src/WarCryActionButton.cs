/// <summary>
/// Stuns every living unit whose side is EVIL for 4 seconds, or 5 at levels 1 and 2, then plays the
/// war cry sound. Unlike the projectile abilities it does not check isAttackable, and units of any
/// side other than EVIL are left alone. At level 2 it also adds a Berserker on path 2 to the
/// battlefield. Init gives a 20-second recharge, no gold cost and unlimited uses at every level.
/// Descriptions are picked by level, with LEVEL_LOCKED showing the level 0 text.
/// </summary>
public class WarCryActionButton : ActionButton
{

    protected string[] descriptions = {
        "<p>The shieldmaiden's blood-curdling war cry stuns all enemy units for a moment.</p>" +
        "<p>Stun: 4 seconds</p>",
        "<p>The shieldmaiden's blood-curdling war cry stuns all enemy units for a moment.</p>" +
        "<p>Stun: 5 seconds</p>",
         "<p>The shieldmaiden's blood-curdling war cry stuns all enemy units for a moment.</p>" +
        "<p>Stun: 5 seconds</p>"
    };

    protected string[] upgradeDescriptions = { string.Empty, "<p>Effect lasts 5 seconds (+1).</p>", "<p>An additional Barbarian charges into the fray!</p>" };

    public WarCryActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.WAR_CRY;
        this.name = "War Cry";
        this.goldCost = 0;
        this.buttonElementName = "button_war_cry";
        this.maximumUses = UNLIMITED_USES;
        this.rechargeTime = 20f;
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
        float duration = 4f;
        if (level > 0) duration = 5f;
        // Apply all effects to evil units
        for (int i = 0; i < this.actionButtonBar.battlefield.unitList.Count; i++) {
            Unit unit = this.actionButtonBar.battlefield.unitList[i];
            if (!unit.isDead && unit.side == UnitAllegiance.EVIL) {
                EffectsManager.ApplyStunEffect(unit, duration);
            }
        }
        if (level > 1) {
            Berserker barbarian = new Berserker(this.actionButtonBar.battlefield);
            barbarian.path = 2;
            this.actionButtonBar.battlefield.AddUnit(barbarian);
        }
        // Play your sound
        UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/war_cry", 1f);
    }
}
