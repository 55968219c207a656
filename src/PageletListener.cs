using UnityEngine;

/// <summary>
/// Internal class to browser that methods in Pagelets may call to resize them.
/// </summary>
public interface PageletListener
{
	/// <summary>
	/// Pagelets request resizing rather than resizing themselves. Maximizing one pagelet minimizes
	/// all the others in the browser.
	/// </summary>
	void RequestMaximize(Pagelet pagelet);
	void RequestMinimize(Pagelet pagelet);
}
