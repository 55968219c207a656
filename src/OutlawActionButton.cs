/// <summary>
/// Summons the OutlawHero once and then reuses the button to halt or advance him. DoSpecificAction
/// builds the unit, stores it in _outlaw and adds traits by level. HandleSignalRelease toggles him
/// while that field is set and hands the press to the base handler only before the summon.
/// </summary>
public class OutlawActionButton : ActionButton
{
	/// <summary>
	/// Set on the first summon and never cleared, so every later press is a toggle, and a press
	/// while he is dead does nothing.
	/// </summary>
	protected OutlawHero _outlaw;

	protected string[] descriptions = new string[]
	{
		"<p>Call on the aid of a fellow hero, the Outlaw. Although a great fighter, the Outlaw isn't to be trusted and will embezzle 4 gold from your coffers every 10 seconds.</p>" +
		"<p>Health: 300</p>" +
		"<p>Damage: 12</p>" +
		"<p>(After its initial use, this ability button may then be used to halt/advance the Outlaw.)</p>",

		"<p>Call on the aid of a fellow hero, the Outlaw. Although a great fighter, the Outlaw isn't to be trusted and will embezzle 4 gold from your coffers every 10 seconds.</p>" +
		"<p>Health: 300</p>" +
		"<p>Damage: 12</p>" +
		"<p>Poison arrows.</p>" +
		"<p>(After its initial use, this ability button may then be used to halt/advance the Outlaw.)</p>",

		"<p>Call on the aid of a fellow hero, the Outlaw. Although a great fighter, the Outlaw isn't to be trusted and will embezzle 4 gold from your coffers every 10 seconds.</p>" +
		"<p>Health: 400</p>" +
		"<p>Damage: 12</p>" +
		"<p>Posion arrows, Hardy.</p>" +
		"<p>(After its initial use, this ability button may then be used to halt/advance the Outlaw.)</p>"
   };

   protected string[] upgradeDescriptions = new string[]
   {
        string.Empty,
        "<p>Gains Poison Arrow trait (causing an additional 4 poison damage over 3 seconds).</p>",
		"<p>Gains Hardy trait (immune to poison); health increased to 400 (+100).</p>"
   };

	public OutlawActionButton(int level = 0) : base(level)
	{

	}

	public override void Init()
	{
		id = ActionButtons.OUTLAW;
		name = "Outlaw";
		goldCost = 0;
		buttonElementName = "button_outlaw";
		maximumUses = 1;
		rechargeTime = 20f;
	}

	public override string GetDescription(int level)
	{
		if(level == LEVEL_LOCKED)
		{
			return descriptions[0];
		}
		else
		{
			return descriptions[level];
		}
	}

	public override string GetUpgradeDescription(int level)
	{
		return upgradeDescriptions[level];
	}

	protected override void HandleSignalRelease(Button button)
	{
		if(_outlaw != null)
		{
			if(!_outlaw.isDead)
			{
				if(_outlaw.defaultState == UnitState.MOVING)
				{
					_outlaw.Halt();
				}
				else if(_outlaw.defaultState == UnitState.STANDING)
				{
					_outlaw.Advance();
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
		_outlaw = new OutlawHero(actionButtonBar.battlefield);
		// He starts 1 m back, already MOVING in both his default and current state, so the first
		// toggle press halts him.
		_outlaw.SetPositionInMetres(-1f);
		_outlaw.defaultState = UnitState.MOVING;
		_outlaw.state = UnitState.MOVING;
		_outlaw.isControllable = true;
		
		// The Embezzler trait is added at every level, unlike the upgrade traits below.
		_outlaw.AddTrait(new EmbezzlerTrait(_outlaw));
		// Traits add up: level 1 adds PoisonArrow, and level 2 adds PoisonArrow plus Hardy and
		// raises maxHealth to 400.
		if(level > 0)
		{
			_outlaw.AddTrait(new PoisonArrowTrait(_outlaw));
		}
		if(level > 1)
		{
			_outlaw.AddTrait(new HardyTrait(_outlaw));
			_outlaw.maxHealth = 400;
		}

		actionButtonBar.battlefield.AddUnit(_outlaw);
	}
}
