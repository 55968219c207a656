/// <summary>
/// Summons Ragnar once and then makes the button a halt/advance control for him. The unit is kept
/// in _ragnar: DoSpecificAction fills it and adds traits by level. HandleSignalRelease toggles him
/// once it is set and sends presses to the base handler only before the summon.
/// </summary>
public class RagnarActionButton : ActionButton
{
	/// <summary>
	/// Stays set after the first summon, so a press while Ragnar is dead does nothing rather than
	/// summoning him again.
	/// </summary>
	protected Ragnar _ragnar;

	/// <summary>
	/// All three entries are identical; the upgrades add traits that the description does not list.
	/// </summary>
	protected string[] descriptions = new string[]
	{
		"<p>Call on the aid of Ragnar, the barbarian chief. Don't throw him into the fray recklessly though; if he falls to the enemy, the treatment of his wounds will keep him out of the rest of the battle.</p>" +
		"<p>Health: 300</p>" +
		"<p>Damage: 20</p>",
		"<p>Call on the aid of Ragnar, the barbarian chief. Don't throw him into the fray recklessly though; if he falls to the enemy, the treatment of his wounds will keep him out of the rest of the battle.</p>" +
		"<p>Health: 300</p>" +
		"<p>Damage: 20</p>",
		"<p>Call on the aid of Ragnar, the barbarian chief. Don't throw him into the fray recklessly though; if he falls to the enemy, the treatment of his wounds will keep him out of the rest of the battle.</p>" +
		"<p>Health: 300</p>" +
		"<p>Damage: 20</p>"
	};
	
	protected string[] upgradeDescriptions = new string[]
	{
		string.Empty,
		"<p>Gain the Hardy (immune to poison) and Hot Blooded (immune to cold and freeze) traits.</p>",
		"<p>Gain the Vigorous trait (heals 1% per second).</p>"
   };

	public RagnarActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.RAGNAR;
		name = "Ragnar";
		goldCost = 0;
		buttonElementName = "button_ragnar";
		// One use, with a 1 second recharge and no gold cost.
		maximumUses = 1;
		rechargeTime = 1f;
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
		if(_ragnar != null)
		{
			if(!_ragnar.isDead)
			{
				if(_ragnar.defaultState == UnitState.MOVING)
				{
					_ragnar.Halt();
				}
				else if(_ragnar.defaultState == UnitState.STANDING)
				{
					_ragnar.Advance();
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
		_ragnar = new Ragnar(actionButtonBar.battlefield);
		// Both states start as MOVING, so he advances at once and the first toggle press halts
		// him.
		_ragnar.defaultState = UnitState.MOVING;
		_ragnar.state = UnitState.MOVING;
		// Traits add up: level 1 gets Hardy and HotBlooded, and level 2 gets those plus Vigorous.
		if(level > 0)
		{
			_ragnar.AddTrait(new HardyTrait(null));
			_ragnar.AddTrait(new HotBloodedTrait(null));
		}
		if(level > 1)
		{
			_ragnar.AddTrait(new VigorousTrait(null));
		}
		actionButtonBar.battlefield.AddUnit(_ragnar);
	}
}
