/// <summary>
/// 
/// </summary>
public class Traits
{
	/// <summary>
	/// 
	/// </summary>
	public const int NONE = -1;

	/// <summary>
	/// 
	/// </summary>
	public const int POISONOUS = 0;

	/// <summary>
	/// 
	/// </summary>
	public const int SURGICAL = 1;

	/// <summary>
	/// 
	/// </summary>
	public const int STEADFAST = 2;

	/// <summary>
	/// 
	/// </summary>
	public const int FROSTY = 3;

	/// <summary>
	/// 
	/// </summary>
	public const int RUGGED = 4;

	/// <summary>
	/// 
	/// </summary>
	public const int VIGOROUS = 5;

	/// <summary>
	/// 
	/// </summary>
	public const int MIGHTY = 6;

	/// <summary>
	/// 
	/// </summary>
	public const int HYPERACTIVE = 7;

	/// <summary>
	/// 
	/// </summary>
	public const int STRONG_ARMED = 8;

	/// <summary>
	/// 
	/// </summary>
	public const int HOT_BLOODED = 9;

	/// <summary>
	/// 
	/// </summary>
	public const int HARDY = 10;

	/// <summary>
	/// 
	/// </summary>
	public const int SHIELDMASTER = 11;

	/// <summary>
	/// 
	/// </summary>
	public const int GUARDED = 12;

	/// <summary>
	/// 
	/// </summary>
	public const int HEALING_AURA = 13;

	/// <summary>
	/// 
	/// </summary>
	public const int QUICK_HANDS = 14;

	/// <summary>
	/// 
	/// </summary>
	public const int WEALTHY = 15;

	/// <summary>
	/// 
	/// </summary>
	public const int HARD_HEADED = 16;

	/// <summary>
	/// 
	/// </summary>
	public const int FIRE_EATER = 17;

	/// <summary>
	/// 
	/// </summary>
	public const int WARRIOR = 18;

	/// <summary>
	/// 
	/// </summary>
	public const int DEFIANT = 19;

	/// <summary>
	/// 
	/// </summary>
	public const int POISON_ARROW = 20;

	/// <summary>
	/// 
	/// </summary>
	public const int EMBEZZLER = 21;

	/// <summary>
	/// 
	/// </summary>
	public const int SHORT_TEMPERED = 22;

	/// <summary>
	/// 
	/// </summary>
	public const int BLOODLESS = 23;

	/// <summary>
	/// 
	/// </summary>
	public const int METICULOUS = 24;

	/// <summary>
	/// 
	/// </summary>
	public const int COLD_AURA = 25;

	/// <summary>
	/// 
	/// </summary>
	public const int SNIPER = 26;

	/// <summary>
	/// For each hero in order of herolist (warlord, shieldmaiden, chaplain,  outlaw), each level choice.
	/// </summary>
	public static int[,,] HERO_TRAITS;

	/// <summary>
	/// 
	/// </summary>
	static Traits()
	{
		// Indexed as [hero, level, choice]: 4 heroes in hero list order, 7 levels, and up to 3
		// choices each. A new int array is all 0, which is POISONOUS, so every empty slot must be
		// set to NONE explicitly. POISONOUS, STEADFAST, HOT_BLOODED, EMBEZZLER, BLOODLESS and
		// COLD_AURA appear in no slot.
		HERO_TRAITS = new int[4, 7, 3];

		// Level 0
		HERO_TRAITS[0, 0, 0] = SHIELDMASTER;
		HERO_TRAITS[0, 0, 1] = QUICK_HANDS;
		HERO_TRAITS[0, 0, 2] = DEFIANT;

		// Level 1
		HERO_TRAITS[0, 1, 0] = HYPERACTIVE;
		HERO_TRAITS[0, 1, 1] = WEALTHY;
		HERO_TRAITS[0, 1, 2] = SHORT_TEMPERED;

		// Level 2
		HERO_TRAITS[0, 2, 0] = VIGOROUS;
		HERO_TRAITS[0, 2, 1] = HARD_HEADED;
		HERO_TRAITS[0, 2, 2] = SURGICAL;

		// Level 3
		HERO_TRAITS[0, 3, 0] = STRONG_ARMED;
		HERO_TRAITS[0, 3, 1] = HARDY;
		HERO_TRAITS[0, 3, 2] = METICULOUS;

		// Level 4
		HERO_TRAITS[0, 4, 0] = MIGHTY;
		HERO_TRAITS[0, 4, 1] = FIRE_EATER;
		// From level 4 on, hero 0 offers only two choices, so the third slot is NONE.
		HERO_TRAITS[0, 4, 2] = NONE;

		// Level 5
		HERO_TRAITS[0, 5, 0] = FROSTY;
		HERO_TRAITS[0, 5, 1] = RUGGED;
		HERO_TRAITS[0, 5, 2] = NONE;

		// Level 6
		HERO_TRAITS[0, 6, 0] = GUARDED;
		HERO_TRAITS[0, 6, 1] = WARRIOR;
		HERO_TRAITS[0, 6, 2] = NONE;

		// Level 0
		HERO_TRAITS[1, 0, 0] = SHIELDMASTER;
		HERO_TRAITS[1, 0, 1] = QUICK_HANDS;
		HERO_TRAITS[1, 0, 2] = SHORT_TEMPERED;

		// Level 1
		HERO_TRAITS[1, 1, 0] = HYPERACTIVE;
		HERO_TRAITS[1, 1, 1] = WEALTHY;
		HERO_TRAITS[1, 1, 2] = SURGICAL;

		// Level 2
		HERO_TRAITS[1, 2, 0] = VIGOROUS;
		HERO_TRAITS[1, 2, 1] = HARD_HEADED;
		HERO_TRAITS[1, 2, 2] = METICULOUS;

		// Level 3
		HERO_TRAITS[1, 3, 0] = STRONG_ARMED;
		HERO_TRAITS[1, 3, 1] = FIRE_EATER;
		// Hero 1 offers a third choice only up to level 2.
		HERO_TRAITS[1, 3, 2] = NONE;

		// Level 4
		HERO_TRAITS[1, 4, 0] = MIGHTY;
		HERO_TRAITS[1, 4, 1] = RUGGED;
		HERO_TRAITS[1, 4, 2] = NONE;

		// Level 5
		HERO_TRAITS[1, 5, 0] = FROSTY;
		HERO_TRAITS[1, 5, 1] = WARRIOR;
		HERO_TRAITS[1, 5, 2] = NONE;

		// Level 6
		HERO_TRAITS[1, 6, 0] = GUARDED;
		HERO_TRAITS[1, 6, 1] = DEFIANT;
		HERO_TRAITS[1, 6, 2] = NONE;

		// Level 0
		HERO_TRAITS[2, 0, 0] = HEALING_AURA;
		// Hero 2 never has a third choice, and at level 6 it offers GUARDED alone.
		HERO_TRAITS[2, 0, 1] = QUICK_HANDS;
		HERO_TRAITS[2, 0, 2] = NONE;

		// Level 1
		HERO_TRAITS[2, 1, 0] = HYPERACTIVE;
		HERO_TRAITS[2, 1, 1] = HARDY;
		HERO_TRAITS[2, 1, 2] = NONE;

		// Level 2
		HERO_TRAITS[2, 2, 0] = VIGOROUS;
		HERO_TRAITS[2, 2, 1] = FIRE_EATER;
		HERO_TRAITS[2, 2, 2] = NONE;

		// Level 3
		HERO_TRAITS[2, 3, 0] = MIGHTY;
		HERO_TRAITS[2, 3, 1] = RUGGED;
		HERO_TRAITS[2, 3, 2] = NONE;

		// Level 4
		HERO_TRAITS[2, 4, 0] = STRONG_ARMED;
		HERO_TRAITS[2, 4, 1] = DEFIANT;
		HERO_TRAITS[2, 4, 2] = NONE;

		// Level 5
		HERO_TRAITS[2, 5, 0] = FROSTY;
		HERO_TRAITS[2, 5, 1] = METICULOUS;
		HERO_TRAITS[2, 5, 2] = NONE;

		// Level 6
		HERO_TRAITS[2, 6, 0] = GUARDED;
		HERO_TRAITS[2, 6, 1] = NONE;
		HERO_TRAITS[2, 6, 2] = NONE;

		// Level 0
		HERO_TRAITS[3, 0, 0] = POISON_ARROW;
		// Hero 3 offers two choices at level 0, then a single trait per level.
		HERO_TRAITS[3, 0, 1] = WARRIOR;
		HERO_TRAITS[3, 0, 2] = NONE;

		// Level 1
		HERO_TRAITS[3, 1, 0] = HARDY;
		HERO_TRAITS[3, 1, 1] = NONE;
		HERO_TRAITS[3, 1, 2] = NONE;

		// Level 2
		HERO_TRAITS[3, 2, 0] = VIGOROUS;
		HERO_TRAITS[3, 2, 1] = NONE;
		HERO_TRAITS[3, 2, 2] = NONE;

		// Level 3
		HERO_TRAITS[3, 3, 0] = DEFIANT;
		HERO_TRAITS[3, 3, 1] = NONE;
		HERO_TRAITS[3, 3, 2] = NONE;

		// Level 4
		HERO_TRAITS[3, 4, 0] = SHORT_TEMPERED;
		HERO_TRAITS[3, 4, 1] = NONE;
		HERO_TRAITS[3, 4, 2] = NONE;

		// Level 5
		HERO_TRAITS[3, 5, 0] = METICULOUS;
		HERO_TRAITS[3, 5, 1] = NONE;
		HERO_TRAITS[3, 5, 2] = NONE;

		// Level 6
		HERO_TRAITS[3, 6, 0] = SNIPER;
		HERO_TRAITS[3, 6, 1] = NONE;
		HERO_TRAITS[3, 6, 2] = NONE;
	}

	/// <summary>
	/// 
	/// </summary>
	public Traits()
	{
	}

	/// <summary>
	/// 
	/// </summary>
	public static Trait GetTrait(int traitId)
	{
		// Unknown ids, including NONE (-1), leave trait null, so callers must check the result
		// before use.
		Trait trait = null;

		// Each call builds a new instance with no owner, which must be set before the trait is
		// applied. Each constructor sets _id to the same constant used here, so id round-trips.
		switch (traitId)
		{
		case POISONOUS:
			trait = new PoisonousTrait();
			break;

		case SURGICAL:
			trait = new SurgicalTrait();
			break;

		case STEADFAST:
			trait = new SteadfastTrait();
			break;

		case FROSTY:
			trait = new FrostyTrait();
			break;

		case RUGGED:
			trait = new RuggedTrait();
			break;

		case VIGOROUS:
			trait = new VigorousTrait();
			break;

		case MIGHTY:
			trait = new MightyTrait();
			break;

		case HYPERACTIVE:
			trait = new HyperactiveTrait();
			break;

		case STRONG_ARMED:
			trait = new StrongArmedTrait();
			break;

		case HOT_BLOODED:
			trait = new HotBloodedTrait();
			break;

		case HARDY:
			trait = new HardyTrait();
			break;

		case SHIELDMASTER:
			trait = new ShieldmasterTrait();
			break;

		case GUARDED:
			trait = new GuardedTrait();
			break;

		case HEALING_AURA:
			trait = new HealingAuraTrait();
			break;

		case QUICK_HANDS:
			trait = new QuickHandsTrait();
			break;

		case WEALTHY:
			trait = new WealthyTrait();
			break;

		case HARD_HEADED:
			trait = new HardHeadedTrait();
			break;

		case FIRE_EATER:
			trait = new FireEaterTrait();
			break;

		case WARRIOR:
			trait = new WarriorTrait();
			break;

		case DEFIANT:
			trait = new DefiantTrait();
			break;

		case POISON_ARROW:
			trait = new PoisonArrowTrait();
			break;

		case EMBEZZLER:
			trait = new EmbezzlerTrait();
			break;

		case SHORT_TEMPERED:
			trait = new ShortTemperedTrait();
			break;

		case BLOODLESS:
			trait = new BloodlessTrait();
			break;

		case METICULOUS:
			trait = new MeticulousTrait();
			break;

		case COLD_AURA:
			trait = new ColdEffectAuraTrait();
			break;

		case SNIPER:
			trait = new SniperTrait();
			break;
		}

		return trait;
	}
}
