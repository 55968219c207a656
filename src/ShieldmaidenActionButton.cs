/*
 * Summons the Shieldmaiden hero once and then reuses the button to halt or advance her. While
 * _shieldmaiden is null, presses go to the base handler. DoSpecificAction fills that field, and
 * from then on HandleSignalRelease toggles her movement instead. If she dies the field stays set,
 * so later presses do nothing.
 */
using System.Linq;

public class ShieldmaidenActionButton : ActionButton
{
    /// <summary>
    /// Null until the hero is summoned. This class never clears it, and its being set is what
    /// switches the button into halt/advance mode.
    /// </summary>
    protected ShieldmaidenHero _shieldmaiden;

    protected string[] descriptions = {
        "<p>Call on the aid of a fellow hero, the Shieldmaiden. Don't throw her into the fray recklessly though; " +
        "if she falls to the enemy, the treatment of her wounds will keep her out of the rest of the battle.</p>" +
        "<p>Health: 500</p>" +
        "<p>Damage: 12</p>" +
        "<p>(After its initial use, this ability button may then be used to halt/advance the Shieldmaiden.)</p>",
        "<p>Call on the aid of a fellow hero, the Shieldmaiden. Don't throw her into the fray recklessly though; " +
        "if she falls to the enemy, the treatment of her wounds will keep her out of the rest of the battle.</p>" +
        "<p>Health: 500</p>" +
        "<p>Damage: 12</p>" +
        "<p>(After its initial use, this ability button may then be used to halt/advance the Shieldmaiden.)</p>",
        "<p>Call on the aid of a fellow hero, the Shieldmaiden. Don't throw her into the fray recklessly though; " +
        "if she falls to the enemy, the treatment of her wounds will keep her out of the rest of the battle.</p>" +
        "<p>Health: 500</p>" +
        "<p>Damage: 12</p>" +
        "<p>(After its initial use, this ability button may then be used to halt/advance the Shieldmaiden.)</p>",
    };

    protected string[] upgradeDescriptions = { string.Empty, "<p>Gains Shieldmaster trait (-1 damage from Bladed, Blunt and Arrow attacks).</p>", "<p>Damage increased to 15 (+3).</p>" };

    public ShieldmaidenActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.SHIELDMAIDEN;
        this.name = "Shieldmaiden";
        this.goldCost = 0;
        this.buttonElementName = "button_shieldmaiden";
        // One use, because after the summon the button only controls the hero.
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
        if (_shieldmaiden != null)
        {
            if (!(_shieldmaiden.isDead))
            {
                // Decides by defaultState rather than the current state; a default other than
                // MOVING or STANDING makes the press do nothing.
                if (_shieldmaiden.defaultState == UnitState.MOVING)
                {
                    _shieldmaiden.Halt();
                }
                else if (_shieldmaiden.defaultState == UnitState.STANDING)
                {
                    _shieldmaiden.Advance();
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
        _shieldmaiden = new ShieldmaidenHero(this.actionButtonBar.battlefield);
        // She starts at -1 with both her default and current state set to MOVING, so she marches
        // at once and the first later press halts her.
        _shieldmaiden.SetPositionInMetres(-1f);
        _shieldmaiden.defaultState = UnitState.MOVING;
        _shieldmaiden.state = UnitState.MOVING;
        _shieldmaiden.isControllable = true;
        // The upgrades stack: level 1 adds the Shieldmaster trait, and level 2 keeps the trait and
        // also adds 3 damage, 12 to 15 by the descriptions.
        if (level > 0) {
            _shieldmaiden.AddTrait(new ShieldmasterTrait(_shieldmaiden));
        }
        if (level > 1) {
            _shieldmaiden.damage += 3;
        }
        this.actionButtonBar.battlefield.AddUnit(_shieldmaiden);
    }
}
