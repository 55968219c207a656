/// <summary>
/// Frightens the living enemy units on the battlefield all at once, for no gold, with unlimited
/// uses limited only by its recharge. Level 1 lengthens the fear and level 2 shortens the recharge;
/// level 2 keeps the longer fear as well.
/// </summary>
public class FearActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{
		"<p>The chaplain induces a moment of blind panic in enemy units, causing them to run heedlessly on and preventing them from attacking.</p>" +
		"<p>Fear: 5 seconds</p>" +
		"<p>Recharge: 20 seconds</p>",
		
		"<p>The chaplain induces a moment of blind panic in enemy units, causing them to run heedlessly on and preventing them from attacking.</p>" +
		"<p>Fear: 6 seconds</p>" +
		"<p>Recharge: 20 seconds</p>",
		
		"<p>The chaplain induces a moment of blind panic in enemy units, causing them to run heedlessly on and preventing them from attacking.</p>" +
		"<p>Fear: 6 seconds</p>" +
		"<p>Recharge: 16 seconds</p>"
   };

   protected string[] upgradeDescriptions = new string[]
   {
        string.Empty,
        "<p>Increases fear time to 6 seconds (+1).</p>",
		"<p>Decreases recharge time to 16 seconds (-4).</p>"
   };

	public FearActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.FEAR;
		name = "Fear";
		goldCost = 0;
		buttonElementName = "button_fear";
		maximumUses = UNLIMITED_USES;
		// Only level 2 gets 16 seconds; level 1 keeps 20, like level 0.
		if(level == 2)
		{
			rechargeTime = 16f;
		}
		else
		{
			rechargeTime = 20f;
		}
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

	protected override void DoSpecificAction()
	{
		// The fear lasts 5 seconds at level 0 and 6 at level 1 or 2.
		float fearTime = 5f;

		if(level > 0)
		{
			fearTime = 6f;
		}

		for(int i = 0; i < actionButtonBar.battlefield.unitList.Count; i++)
		{
			Unit unit = actionButtonBar.battlefield.unitList[i];
			// A unit must be alive, attackable, fearable and on the EVIL side; a unit that fails
			// any one check is skipped.
			if(!unit.isDead && unit.isAttackable && unit.isFearable && unit.side == UnitAllegiance.EVIL)
			{
				EffectsManager.ApplyFearEffect(unit, fearTime);
			}
		}
	}
}
