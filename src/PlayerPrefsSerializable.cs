using UnityEngine;

/// <summary>
/// 
/// </summary>
public interface PlayerPrefsSerializable
{
	/// <summary>
	/// Use the prefix to save using multiple instances of this class.  For example, if there are
	/// two different instances of this class you would use prefixes StrongHero and Mage to save
	/// them is separate, non-overlapping, player preferences.
	/// </summary>
	void Save(string keyPrefix);

	/// <summary>
	/// Use the prefix to load using multiple instances of this class.  For example, if there are
	/// two different instances of this class you would use prefixes StrongHero and Mage to load
	/// them in separate, non-overlapping, player preferences.
	/// </summary>
	void Load(string keyPrefix);
}
