using System;
using UnityEngine;

/// <summary>
/// Displays pagelets of HTML that contain static text and ellements.  Individual pagelets in
/// this a browser can be minimized or maximized.  When a pagelet is maximized, all the other
/// pagelets in the browser are minimized.  Pagelets can check if they are maximized or minimized
/// and choose what content to display in each of the modes; this is useful for adding titles and
/// close buttons that only appear when the pagelet is maximized.
/// 
/// Pagelets can interact with the browser's String constants to change their appearance.  They
/// can also have named Objects SetConfigured by their containing HTML.  This is for implementing buttons,
/// for example, that change the browser content or maximize and minimize the pagelet.
/// When a Pagelet is maximized, it has a scale factor of 1.0.  When it is minimized the scale
/// factor is set so that it can fit into a configured number of rows and columns within the browser.
/// </summary>
public interface Browser
{
	/// <summary>
	/// The SetContent overloads default updateLayout to false, so new content is not laid out until
	/// this is called.
	/// </summary>
	void UpdateLayout();

	/// <summary>
	/// 
	/// </summary>
	void SetDefaultFont(string defaultFontName);

	/// <summary>
	/// 
	/// </summary>
	void SetDefaultFont(string defaultFontName,
		float defaultTextScale,
		Color defaultTextColor);

	/// <summary>
	/// 
	/// </summary>
	void SetContent(string markupContent,
		bool updateLayout = false);

	/// <summary>
	/// 
	/// </summary>
	void SetContent(BrowserDocument document,
		bool updateLayout = false);

	/// <summary>
	/// 
	/// </summary>
	void SetContentFromTextAsset(string textAssetResourceId,
		bool updateLayout = false);

	/// <summary>
	/// 
	/// </summary>
	void SetSize(float width, float height);

	/// <summary>
	/// 
	/// </summary>
	void SetSize(float width, float height, float marginFraction);

	/// <summary>
	/// 
	/// </summary>
	void SetSize(float width, float height,
		float leftMarginFraction, float topMarginFraction,
		float rightMarginFraction, float bottomMarginFraction);

	/// <summary>
	/// Called by parent object to ensure pagelets are suspended.
	/// </summary>
	void SuspendPagelets();

	/// <summary>
	/// Called by parent class to ensure pagelets are resumed.
	/// </summary>
	void ResumePagelets();
}
