/// <summary>
/// Turns the player's hero loose in a one-time charge, then reuses the same button to halt or
/// advance that hero. Init fixes it at one use with no gold cost. While a use remains, a press goes
/// to the base handler; once the count is zero, HandleSignalRelease toggles the hero instead.
/// Upgrade levels add up: level 1 brings two extra allied troops, and level 2 also frightens the
/// enemy.
/// </summary>
public class ChargeActionButton : ActionButton
{
	/// <summary>
	/// Indexed by level 0 to 2; each entry repeats the lower level's text and appends that level's
	/// extra effect.
	/// </summary>
	protected string[] descriptions = new string[]
	{
		"<p>Tip the balance of the battle by charging into the fray with your troops; the adrenaline provides a healing effect!</p>" +
		"<p>(After its initial use, this ability button may then be used to halt/advance your hero.)</p>",

		"<p>Tip the balance of the battle by charging into the fray with your troops; the adrenaline provides a healing effect!</p>" +
		"<p>Two extra troops join your attack.</p>" +
		"<p>(After its initial use, this ability button may then be used to halt/advance your hero.)</p>",

		"<p>Tip the balance of the battle by charging into the fray with your troops; the adrenaline provides a healing effect!</p>" +
		"<p>Two extra troops join your attack.</p>" +
		"<p>Causes momentary panic in the enmey ranks.</p>" +
		"<p>(After its initial use, this ability button may then be used to halt/advance your hero.)</p>"
	};

	/// <summary>
	/// Entry n describes what upgrading to level n adds; entry 0 is empty because level 0 adds
	/// nothing.
	/// </summary>
	protected string[] upgradeDescriptions = new string[]
	{
		string.Empty,
		"<p>Two extra troops join your attack.</p>",
		"<p>Your charge causes momentary panic in the enemy ranks.</p>"
	};

	public ChargeActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.CHARGE;
		name = "Charge!";
		goldCost = 0;
		buttonElementName = "button_charge";
		maximumUses = 1;
		rechargeTime = 0f;
	}

	public override string GetDescription(int level)
	{
		// A locked button shows the level 0 text; any other level indexes the array directly, so
		// only 0, 1 and 2 are valid.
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
		// There is no LEVEL_LOCKED branch here: the level is used directly as the index, so it
		// must be 0, 1 or 2.
		return upgradeDescriptions[level];
	}

	protected override void HandleSignalRelease(Button button)
	{
		// With maximumUses 1, a zero count means the charge is spent, so the press becomes a
		// halt/advance toggle rather than another charge.
		if(_remainingUses == 0)
		{
			Unit hero = actionButtonBar.battlefield.heroUnit;
			if(!hero.isDead)
			{
				// Only MOVING and STANDING are toggled; any other default state leaves the press
				// with no effect.
				if(hero.defaultState == UnitState.MOVING)
				{
					hero.Halt();
				}
				else if(hero.defaultState == UnitState.STANDING)
				{
					hero.Advance();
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
		Unit hero = actionButtonBar.battlefield.heroUnit;
		if(hero != null && !hero.isDead)
		{
			// Making MOVING the default both starts the charge and sets up the toggle: the next
			// press after the charge finds MOVING and halts the hero.
			hero.defaultState = UnitState.MOVING;
			// Only a standing hero is switched to MOVING at once; a hero in any other current
			// state keeps that state.
			if(hero.state == UnitState.STANDING)
			{
				hero.state = UnitState.MOVING;
			}
			hero.isControllable = true;

			// Heals the whole gap; for example, maxHealth 300 and health 180 give 120. At full
			// health the gap is 0 and no healing effect is applied.
			int missingHealth = hero.maxHealth - hero.health;
			if(missingHealth > 0)
			{
				EffectsManager.ApplyHealingEffect(hero, missingHealth, 1.2f);
			}

			UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/bugle_charge", 1f);

			// Levels add up: level 2 also passes this check, so it gets the troops as well as the
			// fear.
			if(level > 0)
			{
				// The reinforcement type follows the hero: Reavers for a ShieldmaidenHero,
				// Swordsmen otherwise, one on path 0 and one on path 2.
				if(hero is ShieldmaidenHero)
				{
					Reaver reaver = new Reaver(actionButtonBar.battlefield);
					reaver.path = 0;
					actionButtonBar.battlefield.AddUnit(reaver);
					reaver = new Reaver(actionButtonBar.battlefield);
					reaver.path = 2;
					actionButtonBar.battlefield.AddUnit(reaver);
				}
				else
				{
					Swordsman swordsman = new Swordsman(actionButtonBar.battlefield);
					swordsman.path = 0;
					actionButtonBar.battlefield.AddUnit(swordsman);
					swordsman = new Swordsman(actionButtonBar.battlefield);
					swordsman.path = 2;
					actionButtonBar.battlefield.AddUnit(swordsman);
				}
			}

			if(level > 1)
			{
				// Uses the same filter as FearActionButton: living, attackable, fearable EVIL
				// units get a 5 second fear.
				for(int i = 0; i < actionButtonBar.battlefield.unitList.Count; i++)
				{
					Unit unit = actionButtonBar.battlefield.unitList[i];
					if(!unit.isDead && unit.isAttackable && unit.isFearable && unit.side == UnitAllegiance.EVIL)
					{
						EffectsManager.ApplyFearEffect(unit, 5f);
					}
				}
			}
		}
	}
}
