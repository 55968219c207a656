/*
 * Enumerates the four combinations of bold and italic font styles.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public enum BrowserFontStyle
{
	NORMAL,
	BOLD,
	ITALIC,
	BOLDITALIC,
}
