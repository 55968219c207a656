/*
 * Identifiers for each game screen, from intro to battle, plus NONE.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public enum ScreenId
{
	NONE,
	INTRO,
	HOME,
	NEW_LOAD_GAME,
	CHOOSE_HERO,
	EDIT_ABILITY_BAR,
	ABILITIES,
	TRAITS,
	SELECT_LEVEL,
	SELECT_RANDOM_LEVEL,
	BATTLE,
}
