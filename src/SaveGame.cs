using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one hero slot. _actionList and _actionLevelList are parallel lists, as are
/// _unlockedLevelIdList and _bestTimeList, so every add or remove must touch both lists at the same
/// index.
/// </summary>
public class SaveGame : PlayerPrefsSerializable {
	#region CONSTANTS

	public static string[] LEVEL_DIFFICULTY_NAMES = { "Normal", "Hard", "Insane" };
	public static string[] LEVEL_ENVIRONMENT_NAMES = { "Random", "Woods", "Desert" };

	//Hero type constants
	public const int HERO_NONE = -1;
	public const int HERO_WARLORD = 0;
	public const int HERO_SHIELDMAIDEN = 1;
	public const int HERO_CHAPLAIN = 2;
	public const int HERO_OUTLAW = 3;

	//Reputation Level and associated name constants
	public const int REPUTATION_LEVEL_SCORNED = 0;
	public const int REPUTATION_LEVEL_IGNORED = 1;
	public const int REPUTATION_LEVEL_NOTICED = 2;
	public const int REPUTATION_LEVEL_POPULAR = 3;
	public const int REPUTATION_LEVEL_FAMOUS = 4;
	public const int REPUTATION_LEVEL_HERO = 5;
	public const int REPUTATION_LEVEL_LEGEND = 6;
	public const int REPUTATION_LEVEL_COUNT = 7;
	
	/// <summary>
	/// Thresholds are per-level costs indexed by the level being reached, not cumulative totals.
	/// The array must keep seven entries to match REPUTATION_LEVEL_NAMES and the level constants
	/// 0..6.
	/// </summary>
	public static int[] REPUTATION_LEVEL_THRESHOLDS = { 0, 100, 250, 625, 1500, 4000, 10000 };
	public static string[] REPUTATION_LEVEL_NAMES = { "Scorned", "Ignored", "Noticed", "Popular", "Famous", "Hero", "Legend" };

	//Hero data
	private static string[] WARLORD_NAMES = {
		"Frederick",
		"Richard",
		"Bernard",
		"Arnold",
		"Armand",
		"Nicolas",
		"Guillaume",
		"Gilbert"
	};
	private static string[] CHAPLAIN_NAMES = {
		"Benedict",
		"Athanasius",
		"Crispin",
		"Dominic",
		"Francis",
		"Ignatius",
		"Matthias",
		"Oswald"
	};
	private static string[] SHIELDMAIDEN_NAMES = {
		"Brynhild",
		"Hervor",
		"Hed",
		"Visna",
		"Veborg",
		"Lathgertha",
		"Eowyn",
		"Freydis"
	};
	private static string[] OUTLAW_NAMES = {
		"Robin",
		"Loxley",
		"Billy",
		"Ned",
		"Jesse",
		"Butch",
		"Isaac",
		"Jack"
	};

	public const int MAX_TRAITS = 8;

	public const int LEVEL_DIFFICULTY_NORMAL = 0;
	public const int LEVEL_DIFFICULTY_HARD = 1;
	public const int LEVEL_DIFFICULTY_INSANE = 2;

	public const int LEVEL_ENVIRONMENT_RANDOM = 0;
	public const int LEVEL_ENVIRONMENT_WOODS = 1;
	public const int LEVEL_ENVIRONMENT_DESERT = 2;
	
	public const int LEVEL_VILLAIN_RANDOM = 0;
	public const int LEVEL_VILLAIN_BLACK_KNIGHT = 1;
	
	public const int LEVEL_SIZE_RANDOM = 0;
	public const int LEVEL_SIZE_SMALL = 1;
	public const int LEVEL_SIZE_MEDIUM = 2;
	public const int LEVEL_SIZE_LARGE = 3;

	#endregion

	#region ATTRIBUTES

	private int _hero = HERO_NONE; //Which character in the save game is; defined by HERO_WARLORD, HERO_SHIELDMAIDEN, HERO_CHAPLAIN, or HERO_OUTLAW

	private int _reputation; //How much reputation the character has overall, just to keep track of
	private int _reputationLevel; //What reputation level the character is, starting with Scorned(0) and ending with Legend(6)

	private int _actionPoints; //Number of action points available to be spent on unlocking new Actions

	private int _traitPoints; //Number of trait available to use, usually amount of level level + 1
	private List<int> _actionList; //the character's overall list of actions
	private List<int> _actionLevelList; //the levels of the character's actions
	private List<int> _currentActionBarList; //the actions that the character has equipped
	private List<int> _traitList; //the character's traits

	private DateTime _lastSavedDate;

	private string _heroName; //the name of the character if they want to set it, and set it randomly if they don't

	//The name of the levels that the hero has unlocked
	//Indices correspond to the _bestTimeList list
	private List<string> _unlockedLevelIdList;

	//The best times for each level
	private List<float> _bestTimeList;

	//Best times for randomly generated levels
	private float _randomNormalBestTime;
	private float _randomHardBestTime;
	private float _randomInsaneBestTime;

	//This is used so that the selected map page is remembered when changing screens
	private int _currentLevelPage;

	//Random Level settings - save and load these so we don't have to re-initialize them
	private int _randomLevelDifficulty;
	private int _randomLevelEnvironment;
	private int _randomLevelVillain;
	private int _randomLevelSize;

	#endregion
	
	#region METHODS

	public SaveGame() {
		_actionList = new List<int>();
		_actionLevelList = new List<int>();
		_currentActionBarList = new List<int>();
		_traitList = new List<int>();

		_unlockedLevelIdList = new List<string>();
		_bestTimeList = new List<float>();
		_randomNormalBestTime = -1.0f;
		_randomHardBestTime = -1.0f;
		_randomInsaneBestTime = -1.0f;
		_currentLevelPage = 0;
	}

	//Assessors
	public int hero {
		get { return _hero; }
		set { _hero = value; }
	}

	public void Clear() {
		_hero = HERO_NONE;
		_actionList.Clear();
		_actionLevelList.Clear();
		_currentActionBarList.Clear();
		_traitList.Clear();

		_unlockedLevelIdList.Clear();
		_bestTimeList.Clear();
		_randomNormalBestTime = -1.0f;
		_randomHardBestTime = -1.0f;
		_randomInsaneBestTime = -1.0f;

		_currentLevelPage = 0;

		_reputation = 0;
		_reputationLevel = 0;
		_actionPoints = 0;
		_traitPoints = 0;
		
		_lastSavedDate = DateTime.Now;

		_randomLevelDifficulty = LEVEL_DIFFICULTY_NORMAL;
		_randomLevelEnvironment = LEVEL_ENVIRONMENT_RANDOM;
		_randomLevelVillain = LEVEL_VILLAIN_RANDOM;
	}
	
	//Initializes a character
	public void Init(int hero) {
		this.hero = hero;

		// _actionLevelList is cleared together with _actionList, so calling Init on a slot
		// that already has actions keeps the two lists the same length.
		_actionList.Clear();
		_actionLevelList.Clear();
		_currentActionBarList.Clear();

		switch(hero) {
			case HERO_WARLORD:
				_actionList.Add(ActionButtons.SWORDSMAN);
				_actionLevelList.Add(0);
				_actionList.Add(ActionButtons.TOWER_GUARD_ARCHER);
				_actionLevelList.Add(0);
				_actionList.Add(ActionButtons.TAX_COLLECTOR);
				_actionLevelList.Add(0);

				_currentActionBarList.Add(ActionButtons.SWORDSMAN);
				_currentActionBarList.Add(ActionButtons.TOWER_GUARD_ARCHER);
				_currentActionBarList.Add(ActionButtons.TAX_COLLECTOR);
				break;
			case HERO_SHIELDMAIDEN:
				_actionList.Add(ActionButtons.REAVER);
				_actionLevelList.Add(0);
				_actionList.Add(ActionButtons.TOWER_GUARD_AXEMAN);
				_actionLevelList.Add(0);
				_actionList.Add(ActionButtons.TAX_COLLECTOR);
				_actionLevelList.Add(0);

				_currentActionBarList.Add(ActionButtons.REAVER);
				_currentActionBarList.Add(ActionButtons.TOWER_GUARD_AXEMAN);
				_currentActionBarList.Add(ActionButtons.TAX_COLLECTOR);
				break;
			case HERO_CHAPLAIN:
				_actionList.Add(ActionButtons.SWORDSMAN);
				_actionLevelList.Add(0);
				_actionList.Add(ActionButtons.TOWER_GUARD_WIZARD);
				_actionLevelList.Add(0);
				_actionList.Add(ActionButtons.TAX_COLLECTOR);
				_actionLevelList.Add(0);

				_currentActionBarList.Add(ActionButtons.SWORDSMAN);
				_currentActionBarList.Add(ActionButtons.TOWER_GUARD_WIZARD);
				_currentActionBarList.Add(ActionButtons.TAX_COLLECTOR);
				break;
			case HERO_OUTLAW:
				_actionList.Add(ActionButtons.FOREST_BANDIT);
				_actionLevelList.Add(0);
				_actionList.Add(ActionButtons.TOWER_GUARD_BRIGAND);
				_actionLevelList.Add(0);
				_actionList.Add(ActionButtons.THIEF);
				_actionLevelList.Add(0);

				_currentActionBarList.Add(ActionButtons.FOREST_BANDIT);
				_currentActionBarList.Add(ActionButtons.TOWER_GUARD_BRIGAND);
				_currentActionBarList.Add(ActionButtons.THIEF);
				break;
		}

		switch(hero) {
			case HERO_WARLORD:
				// The integer overload of Random.Range excludes the maximum, so the index stays
				// within 0..Length-1.
				_heroName = WARLORD_NAMES[UnityEngine.Random.Range(0, WARLORD_NAMES.Length)];
				break;
			case HERO_SHIELDMAIDEN:
				_heroName = SHIELDMAIDEN_NAMES[UnityEngine.Random.Range(0, SHIELDMAIDEN_NAMES.Length)];
				break;
			case HERO_CHAPLAIN:
				_heroName = CHAPLAIN_NAMES[UnityEngine.Random.Range(0, CHAPLAIN_NAMES.Length)];
				break;
			case HERO_OUTLAW:
				_heroName = OUTLAW_NAMES[UnityEngine.Random.Range(0, OUTLAW_NAMES.Length)];
				break;
		}

		_reputation = 0;
		_reputationLevel = 0;
		_traitPoints = 1;

		_lastSavedDate = DateTime.Now;

		// "Graveyard" is unlocked for every new hero, and its best time starts at -1.
		UnlockLevel("Graveyard");

		_randomLevelDifficulty = LEVEL_DIFFICULTY_NORMAL;
		_randomLevelEnvironment = LEVEL_ENVIRONMENT_RANDOM;
		_randomLevelVillain = LEVEL_VILLAIN_RANDOM;
	}
	
	//Assessors
	public int reputation {
		get { return _reputation; }
		set { _reputation = value; }
	}
	public int reputationLevel {
		get { return _reputationLevel; }
		set { _reputationLevel = value; }
	}

	//Call this instead of explicitly setting reputation
	//Don't use the reputation setter
	//Returns true if the new reputation level is higher than the old one or false if it's not
	public bool AddReputation(int addAmount) {
		_reputation += addAmount;

		//If we are not already at level 6
		//and the reputation exceeds the reputationLevel thresholds,
		//levels up the character as many times as needed
		bool hasLeveledUp = false;
		// Each level-up subtracts the next threshold from _reputation, so _reputation counts
		// progress within the current level rather than a running total. With level 0 and 0
		// reputation, adding 400 passes 100 (leaving 300), then 250 (leaving 50), ending at level
		// 2 with two trait points gained.
		while(_reputationLevel < SaveGame.REPUTATION_LEVEL_LEGEND && _reputation >= REPUTATION_LEVEL_THRESHOLDS[_reputationLevel + 1]) {
			_reputation -= REPUTATION_LEVEL_THRESHOLDS[_reputationLevel + 1];
			_reputationLevel ++;
			_traitPoints ++; //Gives the player a trait point when leveling up reputation level
			hasLeveledUp = true;
		}

		return hasLeveledUp;
	}

	public int actionPoints {
		get { return _actionPoints; }
		set { _actionPoints = value; }
	}

	public void UnlockAction(int action) {
		if(!_actionList.Contains(action)) {
			_actionList.Add(action);
			// A new action starts at level 0 in the parallel level list. Duplicate adds are
			// ignored, so the indices stay aligned.
			_actionLevelList.Add(0);
		}
	}
	public bool IsActionUnlocked(int action) {
		return _actionList.Contains(action);
	}

	public int GetActionLevel(int action) {
		int index = _actionList.IndexOf(action);
		if(index != -1) {
			return _actionLevelList[index];
		} else {
			return -1;
		}
	}
	public void SetActionLevel(int action, int level) {
		int index = _actionList.IndexOf(action);
		if(index != -1) {
			_actionLevelList[index] = level;
		}
	}

	public List<int> GetCurrentActionBar() {
		return _currentActionBarList;
	}
	public void AddToCurrentActionBar(int action) {
		// The action bar holds at most seven entries; any further adds are dropped without notice.
		if(_currentActionBarList.Count < 7) {
			_currentActionBarList.Add(action);
		}
	}
	public void RemoveFromCurrentActionBar(int action) {
		int index = _currentActionBarList.IndexOf(action);
		if(index != -1) {
			_currentActionBarList.RemoveAt(index);
		}
	}

	public int traitPoints {
		get { return _traitPoints; }
		set { _traitPoints = value; }
	}
	public List<int> GetTraitList() {
		return _traitList;
	}

	public DateTime lastSavedDate {
		get { return _lastSavedDate; }
		set { _lastSavedDate = value; }
	}

	public string heroName {
		get { return _heroName; }
		set { _heroName = value; }
	}

	public string reputationLevelName {
		get { return REPUTATION_LEVEL_NAMES[reputationLevel]; }
	}
	//Returns -1 if at highest level
	public int GetPointsForNextReputationLevel() {
		int pointsRemaining = -1;
		//If there is a higher level to achieve
		if(_reputationLevel < REPUTATION_LEVEL_LEGEND) {
			int nextLevel = _reputationLevel + 1;
			// This uses the same per-level threshold as AddReputation, so 50 reputation at level 1
			// needs 200 more to reach level 2.
			pointsRemaining = REPUTATION_LEVEL_THRESHOLDS[nextLevel] - _reputation;
		}
		return pointsRemaining;
	}
	//Returns null if at highest level
	public string GetNextReputationLevel() {
		string nextLevel = null;
		int nextLevelInt = _reputationLevel + 1;
		if(nextLevelInt <= REPUTATION_LEVEL_LEGEND) {
			nextLevel = REPUTATION_LEVEL_NAMES[nextLevelInt];
		}
		return nextLevel;
	}
	//Returns 1 if at highest level
	public float GetProportionToNextLevel() {
		float proportion = 1.0f;
		//If there is a higher level to achieve
		if(_reputationLevel < REPUTATION_LEVEL_LEGEND) {
			int nextLevel = _reputationLevel + 1;
			// Because _reputation resets on each level-up, this is progress within the current
			// level. For example, 50 of 250 gives 0.2.
			proportion = (float)_reputation / (float)REPUTATION_LEVEL_THRESHOLDS[nextLevel];
		}
		return proportion;
	}

	public int currentLevelPage {
		get { return _currentLevelPage; }
		set { _currentLevelPage = value; }
	}

	public int randomLevelDifficulty {
		get { return _randomLevelDifficulty; }
		set { _randomLevelDifficulty = value; }
	}

	public int randomLevelEnvironment {
		get { return _randomLevelEnvironment; }
		set { _randomLevelEnvironment = value; }
	}
	
	public int randomLevelVillain {
		get { return _randomLevelVillain; }
		set { _randomLevelVillain = value; }
	}

	public void Save(string keyPrefix) {
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "hero", _hero);

		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "reputation", _reputation);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "level", _reputationLevel);

		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix, "actions", _actionList);
		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix, "actionLevels", _actionLevelList);
		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix, "currentActionBar", _currentActionBarList);

		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "name", _heroName);

		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix, "unlockedLevelIds", _unlockedLevelIdList);
		PlayerPrefsSerializationUtils.SaveFloatList(keyPrefix, "bestTimes", _bestTimeList);
		
		PlayerPrefsSerializationUtils.SaveFloat(keyPrefix, "randomNormalBestTime", _randomNormalBestTime);
		PlayerPrefsSerializationUtils.SaveFloat(keyPrefix, "randomHardBestTime", _randomHardBestTime);
		PlayerPrefsSerializationUtils.SaveFloat(keyPrefix, "randomInsaneBestTime", _randomInsaneBestTime);
		
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "currentLevelPage", _currentLevelPage);
		
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "actionPoints", _actionPoints);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "traitPoints", _traitPoints);
		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix, "traits", _traitList);
		
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "lastSavedDateString", _lastSavedDate.Ticks.ToString());
		
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "randomLevelDifficulty", _randomLevelDifficulty);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "randomLevelEnvironment", _randomLevelEnvironment);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "randomLevelVillain", _randomLevelVillain);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "randomLevelSize", _randomLevelSize);
	}
	
	public void Load(string keyPrefix) {
		//Check for new save game - if ID is -1, it's unused
		_hero = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "hero", HERO_NONE);
		// A stored hero of -1 marks an empty slot. In that case the other fields keep whatever the
		// constructor set, so an empty slot still has empty lists.
		if(_hero != HERO_NONE) { //-1 is unused character
			_reputation = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "reputation", 0);
			_reputationLevel = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "level", 0);
			
			PlayerPrefsSerializationUtils.LoadIntList(keyPrefix, "actions", _actionList);
			PlayerPrefsSerializationUtils.LoadIntList(keyPrefix, "actionLevels", _actionLevelList);
			PlayerPrefsSerializationUtils.LoadIntList(keyPrefix, "currentActionBar", _currentActionBarList);
			
			_heroName = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "name", "Unnamed Hero");

			PlayerPrefsSerializationUtils.LoadStringList(keyPrefix, "unlockedLevelIds", _unlockedLevelIdList);
			PlayerPrefsSerializationUtils.LoadFloatList(keyPrefix, "bestTimes", _bestTimeList);
			
			_randomNormalBestTime = PlayerPrefsSerializationUtils.LoadFloat(keyPrefix, "randomNormalBestTime", -1.0f);
			_randomHardBestTime = PlayerPrefsSerializationUtils.LoadFloat(keyPrefix, "randomHardBestTime", -1.0f);
			_randomInsaneBestTime = PlayerPrefsSerializationUtils.LoadFloat(keyPrefix, "randomInsaneBestTime", -1.0f);
			
			_currentLevelPage = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "currentLevelPage", 0);

			_actionPoints = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "actionPoints", 0);
			_traitPoints = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "traitPoints", 0);
			PlayerPrefsSerializationUtils.LoadIntList(keyPrefix, "traits", _traitList);

			string lastSavedDateString = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "lastSavedDateString", null);
			if(lastSavedDateString != null) {
				// The date is stored as a Ticks string because PlayerPrefs has no long type.
				// long.Parse throws if the stored text is not a number.
				_lastSavedDate = new DateTime(long.Parse(lastSavedDateString));
			} else {
				_lastSavedDate = DateTime.Now;
			}

			_randomLevelDifficulty = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "randomLevelDifficulty", LEVEL_DIFFICULTY_NORMAL);
			_randomLevelEnvironment = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "randomLevelEnvironment", LEVEL_ENVIRONMENT_RANDOM);
			_randomLevelVillain = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "randomLevelVillain", LEVEL_VILLAIN_RANDOM);
			_randomLevelSize = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "randomLevelSize", LEVEL_SIZE_RANDOM);
		}
	}

	public void UnlockLevel(string levelId) {
		if(!_unlockedLevelIdList.Contains(levelId)) {
			_unlockedLevelIdList.Add(levelId);
			// A -1 placeholder keeps _bestTimeList aligned index-for-index with
			// _unlockedLevelIdList.
			_bestTimeList.Add(-1.0f);
		}
		
	}
	public bool IsLevelUnlocked(string levelId) {
		return _unlockedLevelIdList.Contains(levelId);
	}
	//Sets the best time for a given level
	public void SetBestTime(string levelId, float bestTime) {
		// The three random-level ids are kept in their own fields and never appear in
		// _unlockedLevelIdList. Any other id is ignored unless that level has already been
		// unlocked.
		if("Random_Normal".Equals(levelId)) {
			_randomNormalBestTime = bestTime;
		} else if("Random_Hard".Equals(levelId)) {
			_randomHardBestTime = bestTime;
		} else if("Random_Insane".Equals(levelId)) {
			_randomInsaneBestTime = bestTime;
		} else {
			int index = _unlockedLevelIdList.IndexOf(levelId);
			if(index != -1) {
				_bestTimeList[index] = bestTime;
			}
		}
	}
	//Returns -1 for either level not present in record,
	//or level not played yet
	public float GetBestTime(string levelId) {
		// -1 means either that the level is not recorded or that it has not been played yet;
		// UnlockLevel and the constructor seed this same value.
		float bestTime = -1.0f;
		if("Random_Normal".Equals(levelId)) {
			bestTime = _randomNormalBestTime;
		} else if("Random_Hard".Equals(levelId)) {
			bestTime = _randomHardBestTime;
		} else if("Random_Insane".Equals(levelId)) {
			bestTime = _randomInsaneBestTime;
		} else {
			int index = _unlockedLevelIdList.IndexOf(levelId);
			if(index != -1) {
				bestTime = _bestTimeList[index];
			}
		}
		return bestTime;
	}
	
	#endregion
}
