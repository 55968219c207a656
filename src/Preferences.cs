using System;
using UnityEngine;

//For saving preferences
public class Preferences {

	#region CONSTANTS

	/// <summary>
	/// TRUE is 0 and FALSE is 1, the reverse of the usual mapping. Stored values must be read only
	/// through GetPlayerPrefsBoolean and SetPlayerPrefsBoolean.
	/// </summary>
	public const int BOOLEAN_TRUE = 0;
	public const int BOOLEAN_FALSE = 1;
	
	#endregion

	#region ATTRIBUTES

	private static bool _deviceInSilentMode;

	private static bool _muteSound;
	private static float _volume; //from 0 to 1

	protected static SaveGame[] saveGames = new SaveGame[6];
	
	#endregion
	
	#region METHODS
		
	public Preferences() {
	}
	
	//Loads preferences from the disk
	public static void Init() {
		if(Application.platform == RuntimePlatform.Android) {
			AndroidJavaClass cjc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject cjo = cjc.GetStatic<AndroidJavaObject>("currentActivity");
			
			AndroidJavaClass jc = new AndroidJavaClass("com.torvemex.eeklibunityplugin.RenlerelUnityPlugin");
			jc.CallStatic("init", cjo);
			
			//Check if device is in silent mode
			_deviceInSilentMode = jc.GetStatic<bool>("isSilent");
		}
		
		// The import runs only once, keyed on this flag. It must come before loading the slots
		// below, because CopyOldPreferences writes the converted profiles into the same savegame_
		// keys.
		bool isDoneInitForVersion18 = GetPlayerPrefsBoolean("doneInitForVersion18", false);
		//If this is the first run, import values from the old preferences
		if(!isDoneInitForVersion18) {
			CopyOldPreferences();
			
			//Set this to true so this section of code doesn't execute anymore
			SetPlayerPrefsBoolean("doneInitForVersion18", true);
			
			Commit();
		}
		
		_muteSound = GetPlayerPrefsBoolean("muteSound", false);
		_volume = PlayerPrefs.GetFloat("volume", 1.0f);
		SetAudioVolume();
		
		// The slots are always rebuilt from PlayerPrefs here, replacing any objects
		// CopyOldPreferences placed in the array.
		for(int i = 0; i < 6; i++) {
			saveGames[i] = new SaveGame();
			saveGames[i].Load("savegame_" + i);
		}
		
		//If device is in silent mode, mute the sound
		if(_deviceInSilentMode) {
			// Silent mode sets the mute and also persists it, so the saved mute setting stays on
			// after silent mode ends.
			SetMuteSound(true);
		}
	}
	
	//Mute On/Off
	public static bool IsMuteSound() { return _muteSound; }
	public static void SetMuteSound(bool muteSound) {
		_muteSound = muteSound;
		SetAudioVolume();
		SetPlayerPrefsBoolean("muteSound", muteSound);
		PlayerPrefs.Save();
	}
	
	//Volume (0, 1)
	public static float GetVolume() { return _volume; }
	public static void SetVolume(float volume) {
		_volume = volume;
		SetAudioVolume();
		// Unlike the other setters this one does not call PlayerPrefs.Save, so the value is
		// written to disk only by a later save call.
		PlayerPrefs.SetFloat("volume", volume);
	}
	
	//Showing Blood - shown (true) / blocked (false)
	public static bool IsShowingBlood() { return GetPlayerPrefsBoolean("showingBlood", true); }
	public static void SetShowingBlood(bool isShowingBlood) {
		SetPlayerPrefsBoolean("showingBlood", isShowingBlood);
		PlayerPrefs.Save();
	}
	
	//Whether this is the first time to play the game or not
	public static bool IsFirstRun() { return GetPlayerPrefsBoolean("firstRun", false); }
	public static void SetFirstRun(bool firstRun) {
		SetPlayerPrefsBoolean("firstRun", firstRun);
		PlayerPrefs.Save();
	}

	public static SaveGame GetSaveGame(int index) {
		return saveGames[index];
	}
	public static void WriteAndCommitSaveGame(int index) {
		saveGames[index].lastSavedDate = DateTime.Now;
		saveGames[index].Save("savegame_" + index);
		PlayerPrefs.Save();
	}

	//Gets a Boolean value from PlayerPref
	public static bool GetPlayerPrefsBoolean(string name, bool defaultValue) {
		int defaultValueInt = BOOLEAN_TRUE;
		if(!defaultValue)
			defaultValueInt = BOOLEAN_FALSE;
		
		// Any stored integer other than BOOLEAN_TRUE (0) reads as false, including values written
		// by other code.
		int val = PlayerPrefs.GetInt(name, defaultValueInt);
		if(val == BOOLEAN_TRUE)
			return true;
		else
			return false;
	}
	
	//Sets a Boolean value from PlayerPref
	public static void SetPlayerPrefsBoolean(string name, bool value) {
		if(value)
			PlayerPrefs.SetInt(name, BOOLEAN_TRUE);
		else
			PlayerPrefs.SetInt(name, BOOLEAN_FALSE);
	}
	
	//Sets the AudioListener volume - convenience method
	public static void SetAudioVolume() {
		if(_muteSound) {
			AudioListener.volume = 0.0f;
		} else {
			AudioListener.volume = _volume;
		}
	}

	public static void Commit() {
		PlayerPrefs.Save();
	}

	//Sets the preferences to the previous version's
	protected static void CopyOldPreferences() {
		if(Application.platform == RuntimePlatform.Android) {
			AndroidJavaClass cjc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject cjo = cjc.GetStatic<AndroidJavaObject>("currentActivity");
			
			AndroidJavaClass jc = new AndroidJavaClass("com.torvemex.undeadinvasionpreferences.Preferences");
			jc.CallStatic("init", cjo);
			
			// A true firstRun in the older version means it was never played, so there is nothing
			// to import.
			bool firstRun = jc.GetStatic<bool>("firstRun");
			//If firstRun in the previous version is false, copy values to this version's preferences
			//If firstRun in the previous version is true, we don't need to copy values because this is a clean install
			if(!firstRun) {
				bool muteSound = jc.GetStatic<bool>("muteSound");
				SetMuteSound(muteSound);
				
				bool showingBlood = jc.GetStatic<bool>("showingBlood");
				SetShowingBlood(showingBlood);
				
				AndroidJavaObject profile0 = jc.GetStatic<AndroidJavaObject>("profile0");
				saveGames[0] = ConvertProfileToSaveGame(profile0);
				
				AndroidJavaObject profile1 = jc.GetStatic<AndroidJavaObject>("profile1");
				saveGames[1] = ConvertProfileToSaveGame(profile1);
				
				AndroidJavaObject profile2 = jc.GetStatic<AndroidJavaObject>("profile2");
				saveGames[2] = ConvertProfileToSaveGame(profile2);

				AndroidJavaObject profile3 = jc.GetStatic<AndroidJavaObject>("profile3");
				saveGames[3] = ConvertProfileToSaveGame(profile3);

				AndroidJavaObject profile4 = jc.GetStatic<AndroidJavaObject>("profile4");
				saveGames[4] = ConvertProfileToSaveGame(profile4);

				AndroidJavaObject profile5 = jc.GetStatic<AndroidJavaObject>("profile5");
				saveGames[5] = ConvertProfileToSaveGame(profile5);

				// Slots whose profile had no recognised hero are null and are skipped. This loop
				// runs before Init creates the array entries, so any skipped slot stays null only
				// until Init replaces it.
				for(int i = 0; i < saveGames.Length; i++) {
					if(saveGames[i] != null) {
						WriteAndCommitSaveGame(i);
					}
				}
			}
		}
	}

	protected static SaveGame ConvertProfileToSaveGame(AndroidJavaObject profile) {
		if(profile != null) {
			SaveGame ret = new SaveGame();
			
			char[] separator = { ',' };

			//Hero type based on character
			int hero = profile.Get<int>("hero");

			if(hero == 200) {
				ret.hero = SaveGame.HERO_WARLORD;
			} else if(hero == 201) {
				ret.hero = SaveGame.HERO_SHIELDMAIDEN;
			} else if(hero == 202) {
				ret.hero = SaveGame.HERO_CHAPLAIN;
			} else {
				//If there is no hero, there's no point in continuing
				return null;
			}

			//Hero name
			ret.heroName = profile.Get<string>("heroName");
			//Reputation
			ret.reputation = profile.Get<int>("reputation");
			ret.reputationLevel = profile.Get<int>("reputationLevel");
			// One trait point per reputation level plus one matches the single point Init gives a
			// new hero at level 0.
			ret.traitPoints = ret.reputationLevel + 1;

			//Unlocked actions
			string unlockedActionsString = profile.Get<string>("allowedActions");
			string[] unlockedActionsStringArray = unlockedActionsString.Split(separator);

			//used lateron, to calculate the number of action points life would have given
			int unlockedActions = 0;
			for(int i = 0; i < unlockedActionsStringArray.Length; i++) {
				int actionId = -1;
				if(int.TryParse(unlockedActionsStringArray[i], out actionId) && actionId != -1) {
					ret.UnlockAction(actionId);
					unlockedActions ++;
				}
			}

			//Unlock levels
			string unlockedLevelIds = profile.Get<string>("unlockedLevelIds");
			string[] unlockedLevelIdsStringArray = unlockedLevelIds.Split(separator);

			for(int i = 0; i < unlockedLevelIdsStringArray.Length; i++) {
				ret.UnlockLevel(unlockedLevelIdsStringArray[i]);
			}

			//best times
			string bestTimeLevelIds = profile.Get<string>("bestTimeLevelIds");
			string[] bestTimeLevelIdsStringArray = bestTimeLevelIds.Split(separator);
			
			string bestTimeMilliseconds = profile.Get<string>("bestTimeMilliseconds");
			string[] bestTimeMillisecondsStringArray = bestTimeMilliseconds.Split(separator);

			//used later on, to calculate the number of action point life would have given
			int bestTimes = 0;
			// If the two lists have different lengths, none of the best times are imported and
			// bestTimes stays 0.
			if(bestTimeLevelIdsStringArray.Length == bestTimeMillisecondsStringArray.Length) { //Error check
				for(int i = 0; i < bestTimeLevelIdsStringArray.Length; i++) {
					int bestTimeMilliseconds1 = -1;
					int.TryParse(bestTimeMillisecondsStringArray[i], out bestTimeMilliseconds1);
					if(bestTimeMilliseconds1 > 0) {
						// The older version stored milliseconds; this version stores seconds, so
						// 83500 ms becomes 83.5.
						float bestTimeSeconds = bestTimeMilliseconds1/1000.0f;
						ret.SetBestTime(bestTimeLevelIdsStringArray[i], bestTimeSeconds);
						bestTimes ++;
					}
				}
			}

			//Action points
			ret.actionPoints = bestTimes - unlockedActions + 3;
			//Error check
			if(ret.actionPoints < 0)
				ret.actionPoints = 0;

			//current action bar
			string currentActionBar = profile.Get<string>("currentActionBar");
			string[] currentActionBarStringArray = currentActionBar.Split(separator);

			for(int i = 0; i < currentActionBarStringArray.Length; i++) {
				int actionId = -1;
				if(int.TryParse(currentActionBarStringArray[i], out actionId) && actionId != -1) {
					ret.AddToCurrentActionBar(actionId);
				}
			}

			return ret;
		}

		return null;
	}
	
	#endregion
}
