/// <summary>
/// An action button that summons a pack of war wolves at no gold cost, with unlimited uses and a
/// 20-second recharge. Init derives the pack size from the level. DoSpecificAction creates the
/// wolves on the button bar's battlefield in a staggered line, adds one damage from level 1 up,
/// adds them as units and plays a bark.
/// </summary>
public class WarWolvesActionButton : ActionButton {
	protected int _packSize;

	public WarWolvesActionButton(int level=0) : base(level) {	
	}

	public override void Init() {
		id = ActionButtons.WAR_WOLVES;
		name = "War Wolves";
		goldCost = 0;
		buttonElementName = "button_war_wolves";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 20.0f;
		
		// Level 2 and above gives 3 wolves; levels 0 and 1 give 2.
		if (level > 1) {
			_packSize = 3;
		} else {
			_packSize = 2;
		}	
	}
	
	protected string[] descriptions = {
		"<p>Savage mountain wolves trained as hunters.</p>" +
		"<p>Health: 40</p>" +
		"<p>Damage: 7</p>" +
		"<p>Pack size: 2</p>",

		"<p>Savage mountain wolves trained as hunters.</p>" +
		"<p>Health: 40</p>" +
		"<p>Damage: 8</p>" +
		"<p>Pack size: 2</p>",

		"<p>Savage mountain wolves trained as hunters.</p>" +
		"<p>Health: 40</p>" +
		"<p>Damage: 8</p>" +
		"<p>Pack size: 3</p>"
	};
	
	protected string[] upgradeDescriptions = { 
		string.Empty,
		"<p>Increase damage to 8 (+1).</p>",
		"<p>Increase pack size to 3 (+1).</p>",
	};
			
	public override string GetDescription(int level) {
		// A locked button shows the level 0 text; other levels index the array directly, so the
		// level must be 0 to 2.
		if (level == LEVEL_LOCKED) {
			return descriptions[0];
		} else {
			return descriptions[level];
		}
	}
	
	public override string GetUpgradeDescription(int level) {
		return upgradeDescriptions[level];
	}
	
	protected override void DoSpecificAction() {
		for(int i = 0; i < _packSize; i++) {
			WarWolf warWolf = new WarWolf(actionButtonBar.battlefield);
			// Each wolf starts i metres behind the default spawn x, so a pack of three stands at
			// x, x - 1 and x - 2.
			warWolf.SetPositionInMetres(warWolf.positionInMetres.x-i);
			if (level > 0) {
				warWolf.damage++;
			}
			actionButtonBar.battlefield.AddUnit(warWolf);
		}
		
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/deafening_bark", 1.0f);
	}
}
