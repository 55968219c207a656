/// <summary>
/// Recruits a Swordsman onto the battlefield each time the button fires. Init sets unlimited uses,
/// a 0.5-second recharge and a cost of 5 gold, lowered to 4 only at level 2. At levels 1 and 2,
/// DoSpecificAction sets maximum health to exactly 200, overwriting the unit's own value rather
/// than adding to it, and then adds the unit. Text lookups choose descriptions by level, with
/// LEVEL_LOCKED showing the level 0 entry.
/// </summary>
public class SwordsmanActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>A stalwart soldier of the kingdom. Well armoured and trained to hold the front line, " +
        "swordsmen protect the vulnerable archers.</p>" +
        "<p>Health: 170</p>" +
        "<p>Damage: 6</p>",
        "<p>A stalwart soldier of the kingdom. Well armoured and trained to hold the front line, " +
        "swordsmen protect the vulnerable archers.</p>" +
        "<p>Health: 200</p>" +
        "<p>Damage: 6</p>",
        "<p>A stalwart soldier of the kingdom. Well armoured and trained to hold the front line, " +
        "swordsmen protect the vulnerable archers.</p>" +
        "<p>Health: 200</p>" +
        "<p>Damage: 6</p>"
    };

    protected string[] upgradeDescriptions = { string.Empty, "<p>Increase health to 200 (+30).</p>", "<p>Decrease gold cost to 4 (-1).</p>" };

    public SwordsmanActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.SWORDSMAN;
        this.name = "Swordsman";
        this.buttonElementName = "button_swordsman";
        this.maximumUses = UNLIMITED_USES;
        this.rechargeTime = 0.5f;
        if (level == 2) {
            this.goldCost = 4;
        } else {
            this.goldCost = 5;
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
        Swordsman swordsman = new Swordsman(this.actionButtonBar.battlefield);
        if (level > 0) {
            swordsman.maxHealth = 200;
        }
        this.actionButtonBar.battlefield.AddUnit(swordsman);
    }
}
