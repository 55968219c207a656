/// <summary>
/// A one-use action button that summons a controllable Warlord hero and then becomes a halt/advance
/// switch for him. DoSpecificAction creates the Warlord and stores him. HandleSignalRelease checks
/// that stored reference to choose between summoning through the base handler and toggling his
/// movement.
/// </summary>
public class WarlordActionButton : ActionButton {
	protected WarlordHero _warlord;

	public WarlordActionButton(int level=0) : base(level) {	
	}
	
	public override void Init() {
		id = ActionButtons.WARLORD;
		name = "Warlord";
		goldCost = 0;
		buttonElementName = "button_warlord";
		// Only one summon is allowed; later taps go to the toggle in HandleSignalRelease.
		maximumUses = 1;
		rechargeTime = 20.0f;
	}
	
	protected string[] descriptions = {
		"<p>Call on the aid of a fellow hero, the Warlord. Don't throw him into the fray recklessly though; if he falls to the enemy, the treatment of his wounds will keep him out of the rest of the battle.</p>" +
		"<p>Health: 600</p>" +
		"<p>Damage: 20</p>" +
		"<p>(After its initial use, this ability button may then be used to halt/advance the Warlord.)</p>",
		
		"<p>Call on the aid of a fellow hero, the Warlord. Don't throw him into the fray recklessly though; if he falls to the enemy, the treatment of his wounds will keep him out of the rest of the battle.</p>" +
		"<p>Health: 600</p>" +
		"<p>Damage: 20</p>" +
		"<p>Shieldmaster.</p>" +
		"<p>(After its initial use, this ability button may then be used to halt/advance the Warlord.)</p>",
		
	    "<p>Call on the aid of a fellow hero, the Warlord. Don't throw him into the fray recklessly though; if he falls to the enemy, the treatment of his wounds will keep him out of the rest of the battle.</p>" +
		"<p>Health: 600</p>" +
		"<p>Damage: 20</p>" +
		"<p>Shieldmaster, Hyperactive.</p>" +
		"<p>(After its initial use, this ability button may then be used to halt/advance the Warlord.)</p>",
	};
	
	protected string[] upgradeDescriptions = { 
		string.Empty,
		"<p>Gains Shieldmaster trait (-1 damage from Bladed, Blunt and Arrow attacks).</p>",
		"<p>Gains Hyperactive trait (25% increased movement and attack speed).</p>",
	};
	
	public override string GetDescription(int level) {
		if (level == LEVEL_LOCKED) {
			return descriptions[0];
		} else {
			return descriptions[level];
		}
	}
	
	public override string GetUpgradeDescription(int level) {
		return upgradeDescriptions[level];
	}

	protected override void HandleSignalRelease(Button button) {
		// Once a Warlord exists, the base handler is never reached, so after he dies taps do
		// nothing and no second Warlord is summoned.
		if (_warlord != null) {
			if (!_warlord.isDead) {
				// Only MOVING and STANDING are toggled; any other default state leaves the tap
				// with no effect.
				if (_warlord.defaultState == UnitState.MOVING) {
					_warlord.Halt();
				} else if (_warlord.defaultState == UnitState.STANDING) {
					_warlord.Advance();
				}
			}
		} else {
			base.HandleSignalRelease(button);
		}
	}
	
	protected override void DoSpecificAction() {
		_warlord = new WarlordHero(actionButtonBar.battlefield);
		// He spawns 1 m left of the battlefield's start, which is a container x of -64 px.
		_warlord.SetPositionInMetres(-1);
		// defaultState and state both start as MOVING, so the first toggle tap calls Halt.
		_warlord.defaultState = UnitState.MOVING;
		_warlord.state = UnitState.MOVING;
		_warlord.isControllable = true;
		// The traits stack: level 1 adds Shieldmaster, and level 2 adds both Shieldmaster and
		// Hyperactive.
		if (level > 0) {
			_warlord.AddTrait(new ShieldmasterTrait(_warlord));
		}
		if (level > 1) {
			_warlord.AddTrait(new HyperactiveTrait(_warlord));
		}
		actionButtonBar.battlefield.AddUnit(_warlord);
	}
}
