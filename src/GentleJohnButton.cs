/// <summary>
/// Summons one GentleJohn unit and then turns the button into a halt/advance control for him. The
/// spawned unit is kept in _gentleJohn: DoSpecificAction sets it, and HandleSignalRelease reads it
/// to choose between toggling him and passing the press to the base handler.
/// </summary>
public class GentleJohnButton : ActionButton
{
	/// <summary>
	/// Null until the first summon. Once set it stays set, so later presses never reach the base
	/// handler again, even after he dies.
	/// </summary>
	protected GentleJohn _gentleJohn;

	protected string[] descriptions = new string[]
	{
		"<p>'Gentle' John is anything but; his violent blows send his targets flying.</p>" +
		"<cr>" +
		"<p>Health: 200</p>" +
		"<p>Damage: 20</p>",
		"<p>'Gentle' John is anything but; his violent blows send his targets flying.</p>" +
		"<cr>" +
		"<p>Health: 250</p>" +
		"<p>Damage: 20</p>",
		"<p>'Gentle' John is anything but; his violent blows send his targets flying.</p>" +
		"<cr>" +
		"<p>Health: 250</p>" +
		"<p>Damage: 20</p>" +
		"<p>Trait: Short Tempered</p>"
   };

   protected string[] upgradeDescriptions = new string[]
   {
        string.Empty,
        "<p>Health: 250 (+50).</p>",
		"<p>Adds trait: Short Tempered.</p>"
   };

	public GentleJohnButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.GENTLE_JOHN;
		name = "'Gentle' John";
		goldCost = 0;
		buttonElementName = "button_gentle_john";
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
		if(_gentleJohn != null)
		{
			// A press while John is dead does nothing; only the MOVING and STANDING default states
			// are toggled.
			if(!_gentleJohn.isDead)
			{
				if(_gentleJohn.defaultState == UnitState.MOVING)
				{
					_gentleJohn.Halt();
				}
				else if(_gentleJohn.defaultState == UnitState.STANDING)
				{
					_gentleJohn.Advance();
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
		_gentleJohn = new GentleJohn(actionButtonBar.battlefield);
		// Health is 250 from level 1 on; level 2 also adds the Short Tempered trait before the
		// unit enters the battlefield.
		if(level >= 1)
		{
			_gentleJohn.maxHealth = 250;
		}

		if(level == 2)
		{
			_gentleJohn.AddTrait(new ShortTemperedTrait(_gentleJohn));
		}

		actionButtonBar.battlefield.AddUnit(_gentleJohn);
	}
}
