/// <summary>
/// Summons a single 'Scarlet' Will and then turns the same button into a halt/advance toggle for
/// him. Init allows one use with a 20-second recharge and no gold cost. DoSpecificAction keeps the
/// new unit in _scarletWill and sets arrow penetration to 2 at level 1 or 3 at level 2, so level 0
/// keeps the unit's own value. While _scarletWill is null, presses go to the base handler.
/// Afterwards a press halts him if his default state is MOVING, advances him if it is STANDING, and
/// does nothing once he is dead.
/// </summary>
public class ScarletWillButton : ActionButton
{
    protected ScarletWill _scarletWill;

    protected string[] descriptions = {
        "<p>An infamous outlaw in his own right, 'Scarlet' Will's reputation as a marksman is unmatched and his hardened bodkin arrows penetrate multiple foes.</p>" +
        "<p>Health: 200</p>" +
        "<p>Damage: 10</p>" +
        "<p>Penetration: 1</p>",
        "<p>An infamous outlaw in his own right, 'Scarlet' Will's reputation as a marksman is unmatched and his hardened bodkin arrows penetrate multiple foes.</p>" +
        "<p>Health: 200</p>" +
        "<p>Damage: 10</p>" +
        "<p>Penetration: 2</p>",
        "<p>An infamous outlaw in his own right, 'Scarlet' Will's reputation as a marksman is unmatched and his hardened bodkin arrows penetrate multiple foes.</p>" +
        "<p>Health: 200</p>" +
        "<p>Damage: 10</p>" +
        "<p>Penetration: 3</p>",
    };

    protected string[] upgradeDescriptions = { string.Empty, "<p>Penetration: 2 (+1).</p>", "<p>Penetration: 3 (+1).</p>" };

    public ScarletWillButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.SCARLET_WILL;
        this.name = "'Scarlet' Will";
        this.goldCost = 0;
        this.buttonElementName = "button_scarlet_will";
        this.maximumUses = 1;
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

    protected override void HandleSignalRelease(Button button)
    {
        if (_scarletWill != null)
        {
            if (!(_scarletWill.isDead))
            {
                if (_scarletWill.defaultState == UnitState.MOVING)
                {
                    _scarletWill.Halt();
                }
                else if (_scarletWill.defaultState == UnitState.STANDING)
                {
                    _scarletWill.Advance();
                }
            }
        }
        else
        {
            base.HandleSignalRelease(button);
        }
    }

    protected override void DoSpecificAction()
    {
        _scarletWill = new ScarletWill(this.actionButtonBar.battlefield);
        if (level == 1) {
            _scarletWill.arrowPenetration = 2;
        } else if (level == 2) {
            _scarletWill.arrowPenetration = 3;
        }
        this.actionButtonBar.battlefield.AddUnit(_scarletWill);
    }
}
