/*
 * Keeps ints, floats, strings and lists of them in Unity PlayerPrefs. Each list method goes
 * through the single-value methods, writing or reading the count first, so the same prefix and key
 * must be used to save and to load.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Saves and loads values in PlayerPrefs under the key prefix + "_" + key. A list is kept as its
/// count under key + "_count" and one entry per element under key + "_" + index.
/// </summary>
public static class PlayerPrefsSerializationUtils {
	public static void SaveInt(string keyPrefix, string key, int value) {
		PlayerPrefs.SetInt(keyPrefix + "_" + key, value);
	}

	/// <summary>
	/// PlayerPrefs returns defaultValue when the key has never been set.
	/// </summary>
	public static int LoadInt(string keyPrefix, string key, int defaultValue) {
		return PlayerPrefs.GetInt(keyPrefix + "_" + key, defaultValue);
	}

	public static void SaveFloat(string keyPrefix, string key, float value) {
		PlayerPrefs.SetFloat(keyPrefix + "_" + key, value);
	}

	public static float LoadFloat(string keyPrefix, string key, float defaultValue) {
		return PlayerPrefs.GetFloat(keyPrefix + "_" + key, defaultValue);
	}

	public static void SaveString(string keyPrefix, string key, string value) {
		PlayerPrefs.SetString(keyPrefix + "_" + key, value);
	}

	public static string LoadString(string keyPrefix, string key, string defaultValue) {
		return PlayerPrefs.GetString(keyPrefix + "_" + key, defaultValue);
	}

	/// <summary>
	/// For prefix "save0", key "best" and list [5, 7] this writes save0_best_count = 2,
	/// save0_best_0 = 5 and save0_best_1 = 7.
	/// </summary>
	public static void SaveIntList(string keyPrefix, string key, List<int> list) {
		SaveInt(keyPrefix, key + "_count", list.Count);
		for (int i = 0; i < list.Count; i++) {
			SaveInt(keyPrefix, key + "_" + i, list[i]);
		}
	}

	/// <summary>
	/// Adds the stored elements to list.
	/// </summary>
	public static void LoadIntList(string keyPrefix, string key, List<int> list) {
		// With no stored count this reads 0 and adds nothing. The list is appended to, not
		// cleared, so loading twice into one list doubles its contents. Entries at or beyond the
		// stored count are never read, even if left over from a longer save.
		int count = LoadInt(keyPrefix, key + "_count", 0);
		for (int i = 0; i < count; i++) {
			list.Add(LoadInt(keyPrefix, key + "_" + i, 0));
		}
	}

	public static void SaveFloatList(string keyPrefix, string key, List<float> list) {
		SaveInt(keyPrefix, key + "_count", list.Count);
		for (int i = 0; i < list.Count; i++) {
			SaveFloat(keyPrefix, key + "_" + i, list[i]);
		}
	}

	public static void LoadFloatList(string keyPrefix, string key, List<float> list) {
		int count = LoadInt(keyPrefix, key + "_count", 0);
		for (int i = 0; i < count; i++) {
			// A missing entry within the count loads as 0.
			list.Add(LoadFloat(keyPrefix, key + "_" + i, 0));
		}
	}

	public static void SaveStringList(string keyPrefix, string key, List<string> list) {
		SaveInt(keyPrefix, key + "_count", list.Count);
		for (int i = 0; i < list.Count; i++) {
			SaveString(keyPrefix, key + "_" + i, list[i]);
		}
	}

	public static void LoadStringList(string keyPrefix, string key, List<string> list) {
		int count = LoadInt(keyPrefix, key + "_count", 0);
		for (int i = 0; i < count; i++) {
			// A missing string entry within the count is added as null rather than skipped.
			list.Add(LoadString(keyPrefix, key + "_" + i, null));
		}
	}
}
