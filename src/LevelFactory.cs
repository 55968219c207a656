/*
 * Maps level ID strings to level objects and sets their order. ALL_LEVEL_IDS lists the 33 levels
 * in order. UNLOCK_LEVEL_IDS gives, at the same index, the level each one unlocks. LEVEL_IDS lays
 * the levels out on a two-page grid. All three arrays are filled once in the static constructor.
 * GetLevel builds a fresh level for an ID, and GetUnlockLevelId finds a completed ID in
 * ALL_LEVEL_IDS and reads its successor.
 */
using System;

public class LevelFactory
{
	public const string FIRST_LEVEL_ID = "Graveyard";
	
	/// <summary>
	/// The order of play. GetUnlockLevelId finds a level's index here.
	/// </summary>
	static public string[] ALL_LEVEL_IDS;
	
	/// <summary>
	/// Parallel to ALL_LEVEL_IDS but shifted one place: entry i is ALL_LEVEL_IDS[i+1], and the
	/// final null means the last level unlocks nothing. Both arrays must keep the same length and
	/// order.
	/// </summary>
	static public string[] UNLOCK_LEVEL_IDS;
	
	public const int LEVEL_PAGE_COUNT = 2;
	
	/// <summary>
	/// The first index is the page, from 0 to LEVEL_PAGE_COUNT-1, followed by 7 by 3 slots. Levels
	/// run down the 7-slot index first, then across the 3-slot index, in the same order as
	/// ALL_LEVEL_IDS.
	/// </summary>
	static public string[,,] LEVEL_IDS;
	
	static LevelFactory()
	{
		ALL_LEVEL_IDS = 
		
		new string[]{
		FIRST_LEVEL_ID,
		"Mountain_Village",
		"Ragnars_Stand",
		"Ravine",
		"Mountain_Stronghold",
		"Snow_Valley",
		"Dark_Castle",
		"The_Sand_Sea",
		"Waystation",
		"The_Shrine",
		"Oasis",
		"The_Necropolis",
		"The_Lieutenant",
		"The_Crypt",
		"The_Beach",
		"Welcome_to_the_Jungle",
		"Heart_Of_Darkness",
		"The_Mission",
		"The_Hoard",
		"The_Catacombs",
		"The_Rift",
		"The_Rout",
		"The_Gunner",
		"Her_Majesty",
		"Royal_Citadel",
		"Ambush",
		"Titans",
		"Under_Siege",
		"Woods",
		"Awaiting_Dawn",
		"The_Poacher",
		"Into_The_Dark",
		"Icy_Tomb",
	};
	
		UNLOCK_LEVEL_IDS =
		
		new string[]{
			"Mountain_Village",
			"Ragnars_Stand",
			"Ravine",
			"Mountain_Stronghold",
			"Snow_Valley",
			"Dark_Castle",
			"The_Sand_Sea",
			"Waystation",
			"The_Shrine",
			"Oasis",
			"The_Necropolis",
			"The_Lieutenant",
			"The_Crypt",
			"The_Beach",
			"Welcome_to_the_Jungle",
			"Heart_Of_Darkness",
			"The_Mission",
			"The_Hoard",
			"The_Catacombs",
			"The_Rift",
			"The_Rout",
			"The_Gunner",
			"Her_Majesty",
			"Royal_Citadel",
			"Ambush",
			"Titans",
			"Under_Siege",
			"Woods",
			"Awaiting_Dawn",
			"The_Poacher",
			"Into_The_Dark",
			"Icy_Tomb",
			null,
		};
		
		LEVEL_IDS = new string[LEVEL_PAGE_COUNT, 7, 3];
		
		// Every slot starts as null. Page 1 fills only 12 of its 21 slots, so the rest stay null.
		for(int i=0; i<LEVEL_PAGE_COUNT; i++)
		{
			for(int j=0; j<7; j++)
			{
				for(int k=0; k<3; k++)
				{
					LEVEL_IDS[i,j,k] = null;
				}
			}
		}
		
		LEVEL_IDS[0,0,0] = FIRST_LEVEL_ID;
		LEVEL_IDS[0,1,0] = "Mountain_Village";
		LEVEL_IDS[0,2,0] = "Ragnars_Stand";
		LEVEL_IDS[0,3,0] = "Ravine";
		LEVEL_IDS[0,4,0] = "Mountain_Stronghold";
		LEVEL_IDS[0,5,0] = "Snow_Valley";
		LEVEL_IDS[0,6,0] = "Dark_Castle";
		
		LEVEL_IDS[0,0,1] = "The_Sand_Sea";
		LEVEL_IDS[0,1,1] = "Waystation";
		LEVEL_IDS[0,2,1] = "The_Shrine";
		LEVEL_IDS[0,3,1] = "Oasis";
		LEVEL_IDS[0,4,1] = "The_Necropolis";
		LEVEL_IDS[0,5,1] = "The_Lieutenant";
		LEVEL_IDS[0,6,1] = "The_Crypt";
		
		LEVEL_IDS[0,0,2] = "The_Beach";
		LEVEL_IDS[0,1,2] = "Welcome_to_the_Jungle";
		LEVEL_IDS[0,2,2] = "Heart_Of_Darkness";
		LEVEL_IDS[0,3,2] = "The_Mission";
		LEVEL_IDS[0,4,2] = "The_Hoard";
		LEVEL_IDS[0,5,2] = "The_Catacombs";
		LEVEL_IDS[0,6,2] = "The_Rift";

		
		LEVEL_IDS[1,0,0] = "The_Rout";
		LEVEL_IDS[1,1,0] = "The_Gunner";
		LEVEL_IDS[1,2,0] = "Her_Majesty";
		LEVEL_IDS[1,3,0] = "Royal_Citadel";
		LEVEL_IDS[1,4,0] = "Ambush";
		LEVEL_IDS[1,5,0] = "Titans";
		LEVEL_IDS[1,6,0] = "Under_Siege";
	
		LEVEL_IDS[1,0,1] = "Woods";
		LEVEL_IDS[1,1,1] = "Awaiting_Dawn";
		LEVEL_IDS[1,2,1] = "The_Poacher";
		LEVEL_IDS[1,3,1] = "Into_The_Dark";
		// Icy_Tomb sits at [1,4,1]. Slots [1,5,1], [1,6,1] and all of [1,*,2] remain null.
		LEVEL_IDS[1,4,1] = "Icy_Tomb";

	}
	
	public LevelFactory()
	{
	}
	
	/// <summary>
	/// A chain of Equals calls on the literal IDs. A null or unknown levelId falls through and
	/// returns null, and every match builds a new level instance.
	/// </summary>
	static public Level GetLevel(string levelId)
	{
		Level level = null;
	
		if(FIRST_LEVEL_ID.Equals(levelId))
		{
			level = new GraveyardLevel();
		}
		else if("Mountain_Village".Equals(levelId))
		{
			level = new MountainVillageLevel();
		}
		else if("Ragnars_Stand".Equals(levelId))
		{
			level = new RagnarsStandLevel();
		}
		else if("Ravine".Equals(levelId))
		{
			level = new RavineLevel();
		}
		else if("Mountain_Stronghold".Equals(levelId))
		{
			level = new MountainStrongholdLevel();
		}
		else if("Snow_Valley".Equals(levelId))
		{
			level = new SnowValleyLevel();
		}
		else if("Dark_Castle".Equals(levelId))
		{
			level = new DarkCastleLevel();
		}
		else if("The_Sand_Sea".Equals(levelId))
		{
			level = new SandSeaLevel();
		}
		else if("Waystation".Equals(levelId))
		{
			level = new WaystationLevel();
		}
		else if("The_Shrine".Equals(levelId))
		{
			level = new ShrineLevel();
		}
		else if("Oasis".Equals(levelId))
		{
			level = new OasisLevel();
		}
		else if("The_Necropolis".Equals(levelId))
		{
			level = new NecropolisLevel();
		}
		else if("The_Lieutenant".Equals(levelId))
		{
			level = new LieutenantLevel();
		}
		else if("The_Crypt".Equals(levelId))
		{
			level = new CryptLevel();
		}
		else if("The_Beach".Equals(levelId))
		{
			level = new BeachLevel();
		}
		else if("Welcome_to_the_Jungle".Equals(levelId))
		{
			level = new JungleLevel();
		}
		else if("Heart_Of_Darkness".Equals(levelId))
		{
			level = new HeartOfDarknessLevel();
		}
		else if("The_Mission".Equals(levelId))
		{
			level = new MissionLevel();
		}
		else if("The_Hoard".Equals(levelId))
		{
			level = new HoardLevel();
		}
		else if("The_Catacombs".Equals(levelId))
		{
			level = new CatacombsLevel();
		}
		else if("The_Rift".Equals(levelId))
		{
			level = new RiftLevel();
		}
		else if("The_Rout".Equals(levelId))
		{
			level = new RoutLevel();
		}
		else if("The_Gunner".Equals(levelId))
		{
			level = new GunnerLevel();
		}
		else if("Her_Majesty".Equals(levelId))
		{
			level = new HerMajestyLevel();
		}
		else if("Royal_Citadel".Equals(levelId))
		{
			level = new RoyalCitadelLevel();
		}
		else if("Ambush".Equals(levelId))
		{
			level = new AmbushLevel();
		}
		else if("Titans".Equals(levelId))
		{
			level = new TitansLevel();
		}
		else if("Under_Siege".Equals(levelId))
		{
			level = new UnderSiegeLevel();
		}
		else if("Woods".Equals(levelId))
		{
			level = new WoodsLevel();
		}
		else if("Awaiting_Dawn".Equals(levelId))
		{
			level = new AwaitingDawnLevel();
		}
		else if("The_Poacher".Equals(levelId))
		{
			level = new PoacherLevel();
		}
		else if("Into_The_Dark".Equals(levelId))
		{
			level = new IntoTheDarkLevel();
		}
		else if("Icy_Tomb".Equals(levelId))
		{
			level = new IcyTombLevel();
		}
		
		return level;
	}
	
	/// <summary>
	/// A linear search using string ==, which compares values in C#. For example, Ravine is at
	/// index 3, so the method returns UNLOCK_LEVEL_IDS[3], Mountain_Stronghold. Icy_Tomb returns
	/// the trailing null, and an unlisted ID also returns null.
	/// </summary>
	static public string GetUnlockLevelId(string completedLevelId)
	{
		int index = -1;
		
		for(int i=0; i<ALL_LEVEL_IDS.Length; i++)
		{
			if(ALL_LEVEL_IDS[i] == completedLevelId)
			{
				index = i;
				break;
			}
		}
		
		if(index != -1)
		{
			return UNLOCK_LEVEL_IDS[index];
		}
		
		return null;
	}
	
}
