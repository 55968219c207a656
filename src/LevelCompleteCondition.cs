using UnityEngine;

/// <summary>
/// A condition that tests whether a given Level instance is complete.  This can be used, for example, to determine
/// if a hero completes a level during a battle.
/// </summary>
public interface LevelCompleteCondition
{
	/// <summary>
	/// 
	/// </summary>
	bool isLevelComplete(Level level);
}
