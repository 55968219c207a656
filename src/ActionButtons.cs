/// <summary>
/// Maps integer action-button ids to concrete ActionButton subclasses and records which ids each
/// hero can offer. The ids are plain int constants. HERO_ACTION_BUTTONS arranges them per hero,
/// column and row, and GetActionButton turns an id into a new button at a chosen level. Every id
/// that appears in the table has a case in the switch. NONE slots come back as null, so code
/// walking the table has to skip null results.
/// </summary>
public class ActionButtons
{
	/// <summary>
	/// NONE is -1, so it cannot clash with a real id. The table uses it for empty slots, and
	/// GetActionButton returns null for it.
	/// </summary>
	public const int NONE = -1;
	/// <summary>
	/// Ids run from 0 to 38 with no gaps. Each button's Init assigns its id from these constants,
	/// so changing a value here changes both the switch key and the id a button reports. Two equal
	/// values would make the switch below fail to compile.
	/// </summary>
	public const int SWORDSMAN = 0;
	public const int TOWER_GUARD_ARCHER = 1;
	public const int ARCHER = 2;
	public const int BERSERKER = 3;
	public const int TAX_COLLECTOR = 4;
	public const int ASSASSIN = 5;
	public const int WAR_WOLVES = 6;
	public const int CHARGE = 7;
	public const int LEVY_TAX = 8;
	public const int CONSCRIPTION = 9;
	public const int WARLORD = 10;
	public const int CHAPLAIN = 11;	
	public const int SHIELDMAIDEN = 12;
	public const int RAGNAR = 13;
	public const int ARROW_STORM = 14;	
	public const int REAVER = 15;
	public const int TOWER_GUARD_AXEMAN = 16;
	public const int AXE_AVALANCHE = 17;
	public const int WAR_CRY = 18;
	public const int HARRIER = 19;
	public const int RALLYING_CRY = 20;
	public const int CHAMPION = 21;
	public const int MONK = 22;
	public const int PALADIN = 23;
	public const int TOWER_GUARD_WIZARD = 24;
	public const int ALMS = 25;
	public const int RAIN_OF_FIRE = 26;
	public const int FEAR = 27;
	public const int GUARD = 28;
	public const int THIEF = 29;
	public const int TOWER_GUARD_BRIGAND = 30;
	public const int FOREST_BANDIT = 31;
	public const int TOXIC_STRIKE = 32;
	public const int DESERTER = 33;
	public const int DEN_OF_THIEVES = 34;
	public const int PICKPOCKET = 35;
	public const int OUTLAW = 36;
	
	/// <summary>
	/// These two ids appear only in the fourth hero's columns of HERO_ACTION_BUTTONS.
	/// </summary>
	public const int SCARLET_WILL = 37;
	public const int GENTLE_JOHN = 38;
	
	/// <summary>
	/// Equals the size of the table's last dimension, which is declared separately as 3. Changing
	/// one therefore means changing the other by hand.
	/// </summary>
	public const int ACTION_BUTTON_ROWS = 3;
	
	/// <summary>
	/// Indexed as [hero, reputation level column, row]: 4 heroes, 7 columns each, up to 3 rows per
	/// column. NONE marks an empty entry, and the fourth hero has empty entries both at the start
	/// of columns and in whole columns.
	/// </summary>
	public static int[,,] HERO_ACTION_BUTTONS = new int[4, 7, 3]{
		{
			{SWORDSMAN, TOWER_GUARD_ARCHER, TAX_COLLECTOR}, 
			{ARCHER, RAGNAR, ARROW_STORM}, 
			{ASSASSIN, LEVY_TAX, NONE}, 
			{WAR_WOLVES, CONSCRIPTION, NONE}, 
			{CHAPLAIN, OUTLAW, NONE},
			{CHARGE, NONE, NONE}, 
			{SHIELDMAIDEN, NONE, NONE}
		},
		{
			{REAVER, TOWER_GUARD_AXEMAN, TAX_COLLECTOR}, 
			{HARRIER, RAGNAR, WAR_CRY}, 
			{CHARGE, AXE_AVALANCHE, NONE}, 
			{RALLYING_CRY, BERSERKER, NONE}, 
			{CHAPLAIN, OUTLAW, NONE},
			{CHAMPION, NONE, NONE}, 
			{WARLORD, NONE, NONE}
		},
		{
			{SWORDSMAN, TOWER_GUARD_WIZARD, TAX_COLLECTOR}, 
			{ARCHER, RAGNAR, RAIN_OF_FIRE}, 
			{MONK, ALMS, NONE}, 
			{CHARGE, FEAR, NONE}, 
			{SHIELDMAIDEN, OUTLAW, NONE},
			{PALADIN, NONE, NONE}, 
			{WARLORD, NONE, NONE}
		},
		{
			{FOREST_BANDIT, TOWER_GUARD_BRIGAND, THIEF}, 
			{NONE, DESERTER, TOXIC_STRIKE}, 
			{NONE, PICKPOCKET, NONE}, 
			{DEN_OF_THIEVES, GENTLE_JOHN, NONE}, 
			{CHARGE, SCARLET_WILL, NONE},
			{NONE, NONE, NONE}, 
			{NONE, NONE, NONE}
		}
	};	
	
	/// <summary>
	/// Returns a fresh button for the id on every call, so two calls never share an instance. The
	/// level defaults to -1 and is passed unchanged to the button's constructor, not the
	/// constructors' own default of 0.
	/// </summary>
	public static ActionButton GetActionButton(int actionButtonId, int level = -1)
	{
		// Starts as null, so an id with no case falls through the switch and returns null, the
		// same as NONE. Examples are any value above 38 or below -1.
		ActionButton actionButton = null;
		switch (actionButtonId)
		{
		case NONE:
			actionButton = null;
			break;
		case SWORDSMAN:
			actionButton = new SwordsmanActionButton(level);
			break;
		case TOWER_GUARD_ARCHER:
			actionButton = new TowerGuardArcherActionButton(level);
			break;
		case ARCHER:
			actionButton = new ArcherActionButton(level);
			break;
		case BERSERKER:
			actionButton = new BeserkerActionButton(level);
			break;
		case TAX_COLLECTOR:
			actionButton = new TaxCollectorActionButton(level);
			break;
		case ASSASSIN:
			actionButton = new AssassinActionButton(level);
			break;
		case WAR_WOLVES:
			actionButton = new WarWolvesActionButton(level);
			break;
		case CHARGE:
			actionButton = new ChargeActionButton(level);
			break;
		case LEVY_TAX:
			actionButton = new LevyTaxActionButton(level);
			break;
		case CONSCRIPTION:
			actionButton = new ConscriptionActionButton(level);
			break;
		case WARLORD:
			actionButton = new WarlordActionButton(level);
			break;
		case CHAPLAIN:
			actionButton = new ChaplainActionButton(level);
			break;
		case SHIELDMAIDEN:
			actionButton = new ShieldmaidenActionButton(level);
			break;
		case RAGNAR:
			actionButton = new RagnarActionButton(level);
			break;
		case ARROW_STORM:
			actionButton = new ArrowStormActionButton(level);
			break;
		case REAVER:
			actionButton = new ReaverActionButton(level);
			break;
		case TOWER_GUARD_AXEMAN:
			actionButton = new TowerGuardAxemanActionButton(level);
			break;
		case WAR_CRY:
			actionButton = new WarCryActionButton(level);
			break;
		case AXE_AVALANCHE:
			actionButton = new AxeAvalancheActionButton(level);
			break;
		case HARRIER:
			actionButton = new HarrierActionButton(level);
			break;
		case RALLYING_CRY:
			actionButton = new RallyingCryActionButton(level);
			break;
		case CHAMPION:
			actionButton = new ChampionActionButton(level);
			break;
		case MONK:
			actionButton = new MonkActionButton(level);
			break;
		case PALADIN:
			actionButton = new PaladinActionButton(level);
			break;
		case TOWER_GUARD_WIZARD:
			actionButton = new TowerGuardWizardActionButton(level);
			break;
		case ALMS:
			actionButton = new AlmsActionButton(level);
			break;
		case RAIN_OF_FIRE:
			actionButton = new RainOfFireActionButton(level);
			break;
		case FEAR:
			actionButton = new FearActionButton(level);
			break;
		// GUARD can be built here, but it sits in no hero column of HERO_ACTION_BUTTONS.
		case GUARD:
			actionButton = new GuardActionButton(level);
			break;
		case THIEF:
			actionButton = new ThiefActionButton(level);
			break;
		case TOWER_GUARD_BRIGAND:
			actionButton = new TowerGuardBrigandActionButton(level);
			break;
		case FOREST_BANDIT:
			actionButton = new ForestBanditActionButton(level);
			break;
		case TOXIC_STRIKE:
			actionButton = new ToxicStrikeActionButton(level);
			break;
		case DESERTER:
			actionButton = new DeserterActionButton(level);
			break;
		case DEN_OF_THIEVES:
			actionButton = new DenOfThievesActionButton(level);
			break;
		case PICKPOCKET:
			actionButton = new PickpocketActionButton(level);
			break;
		case OUTLAW:
			actionButton = new OutlawActionButton(level);
			break;
		case SCARLET_WILL:
			actionButton = new ScarletWillButton(level);
			break;
		case GENTLE_JOHN:
			actionButton = new GentleJohnButton(level);
			break;
		}
		return actionButton;
	}
}
