using UnityEngine;

/// <summary>
/// An interface that a piece of some content with text and ellements can implement.  At this level
/// of abstraction, a pagelet is unaware whether it is Minimized or Maximized; however, it is aware
/// of an active status.  A pagelet can be active, but minimized, for example and it would still
/// be active as if it were maximized.  An Element building the list of pagelets can check whether
/// a pagelet is in either a minimized or maximized state.
/// 
/// Pagelets can have method level calls to tell it to suspend or resume activity.  They can also
/// have configured parameters indicating configuration information.  The pagelet also has a
/// reference to an object which can serve as a listener to notify parent methods that a pagelet is
/// to be maximized or minimized.
/// </summary>
public interface Pagelet
{
	string GetName();
	void SetName(string name);
	/// <summary>
	/// Configuration arrives as name and value string pairs set by the containing HTML.
	/// </summary>
	void SetConfigParameter(string name, string value);

	/// <summary>
	/// For determining layout.
	/// </summary>
	float GetWidth();
	float GetHeight();
	float GetAspectRatio();

	/// <summary>
	/// Scale is 1.0 when maximized. When minimized, it is lowered so the pagelet fits the browser's
	/// configured rows and columns.
	/// </summary>
	void SetScale(float scalingFactor);
	void SetPosition(float x, float y);

	/// <summary>
	/// Suspend and Resume pause activity without stopping. A pagelet stays active while minimized,
	/// so minimizing alone does not suspend it.
	/// </summary>
	void Start();
	void Suspend();
	void Resume();
	void Stop();

	/// <summary>
	/// 
	/// </summary>
	void SetSoundPlayer(SoundPlayer soundPlayer);

	/// <summary>
	/// 
	/// </summary>
	void SetPageletListener(PageletListener listener);

	/// <summary>
	/// 
	/// </summary>
	void SetBrowser(Browser browser);

	/// <summary>
	/// 
	/// </summary>
	void SetMaximized(bool maximized);
}
