using UnityEngine;

/// <summary>
/// Interface for objects that can handle touches.  When a touch is first noticed in a frame
/// the HandleBegin method is called to find which object has the highest priority to handle
/// all touches for the given layer.  An example is a set of stacked dialogs.  Only one of the items
/// can handle all touches.
/// </summary>
public interface FSingleTouchableInterface
{
	/// <summary>
	/// 
	/// </summary>
	int touchPriority { get; }

	/// <summary>
	/// 
	/// </summary>
	bool HandleSingleTouchBegan(FTouch touch);

	/// <summary>
	/// 
	/// </summary>
	void HandleSingleTouchMoved(FTouch touch);

	/// <summary>
	/// 
	/// </summary>
	void HandleSingleTouchEnded(FTouch touch);

	/// <summary>
	/// 
	/// </summary>
	void HandleSingleTouchCanceled(FTouch touch);
}
