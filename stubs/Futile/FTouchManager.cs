// Stand-in for Futile, the 2D framework: hands the frame's touches to touch targets. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each frame, converts UnityEngine.Input's touches to stage coordinates. A touch that begins is
/// offered to the single-touch targets, highest touchPriority first; the first to accept it owns
/// it, by finger, until it ends or is cancelled. Multi-touch targets get all the frame's touches.
/// Targets may be added or removed while touches are handed out; removed ones get no more.
/// </summary>
public class FTouchManager
{
	protected List<FSingleTouchableInterface> _singleTouchTargets = new List<FSingleTouchableInterface>();
	protected List<FMultiTouchableInterface> _multiTouchTargets = new List<FMultiTouchableInterface>();
	protected Dictionary<int, FSingleTouchableInterface> _touchOwnersByFingerId = new Dictionary<int, FSingleTouchableInterface>();

	public void AddSingleTouchTarget(FSingleTouchableInterface target)
	{
		_singleTouchTargets.Add(target);
	}

	public void RemoveSingleTouchTarget(FSingleTouchableInterface target)
	{
		_singleTouchTargets.Remove(target);
	}

	public void AddMultiTouchTarget(FMultiTouchableInterface target)
	{
		_multiTouchTargets.Add(target);
	}

	public void RemoveMultiTouchTarget(FMultiTouchableInterface target)
	{
		_multiTouchTargets.Remove(target);
	}

	public void Update()
	{
		Touch[] unityTouches = Input.touches;
		if (unityTouches.Length == 0)
		{
			return;
		}
		FTouch[] touches = new FTouch[unityTouches.Length];
		for (int i = 0; i < unityTouches.Length; i++)
		{
			touches[i].fingerId = unityTouches[i].fingerId;
			touches[i].position = Futile.screen.ScreenToStage(unityTouches[i].position);
			touches[i].deltaPosition = unityTouches[i].deltaPosition;
			touches[i].deltaTime = unityTouches[i].deltaTime;
			touches[i].tapCount = unityTouches[i].tapCount;
			touches[i].phase = unityTouches[i].phase;
		}

		Futile.stage.UpdateDepth();
		foreach (FTouch touch in touches)
		{
			HandleSingleTouch(touch);
		}
		foreach (FMultiTouchableInterface target in _multiTouchTargets.ToArray())
		{
			if (_multiTouchTargets.Contains(target))
			{
				target.HandleMultiTouch(touches);
			}
		}
	}

	protected void HandleSingleTouch(FTouch touch)
	{
		if (touch.phase == TouchPhase.Began)
		{
			foreach (FSingleTouchableInterface target in _singleTouchTargets.OrderByDescending(t => t.touchPriority).ToArray())
			{
				if (_singleTouchTargets.Contains(target) && target.HandleSingleTouchBegan(touch))
				{
					_touchOwnersByFingerId[touch.fingerId] = target;
					return;
				}
			}
			return;
		}

		FSingleTouchableInterface owner;
		if (!_touchOwnersByFingerId.TryGetValue(touch.fingerId, out owner) || !_singleTouchTargets.Contains(owner))
		{
			return;
		}
		if (touch.phase == TouchPhase.Moved)
		{
			owner.HandleSingleTouchMoved(touch);
		}
		else if (touch.phase == TouchPhase.Ended)
		{
			_touchOwnersByFingerId.Remove(touch.fingerId);
			owner.HandleSingleTouchEnded(touch);
		}
		else if (touch.phase == TouchPhase.Canceled)
		{
			_touchOwnersByFingerId.Remove(touch.fingerId);
			owner.HandleSingleTouchCanceled(touch);
		}
	}
}
