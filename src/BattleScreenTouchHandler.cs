/*
 * Turns single-finger input on the battlefield into camera control and unit orders. A drag past a
 * small dead zone pans the view, and a fast release continues as an eased fling tween. A tap
 * without dragging toggles the nearest controllable GOOD unit between halting and advancing. The
 * handler listens to Futile's touch manager only while on stage, reads only the first touch, and
 * ignores input while a dialog is open or the battle is over.
 */
using System;
using UnityEngine;
using TouchPhase = UnityEngine.TouchPhase;

class BattleScreenTouchHandler : FContainer, FMultiTouchableInterface
{
	/// <summary>
	/// How far, in local units, a touch must move from its start before it counts as a drag rather
	/// than a tap.
	/// </summary>
	protected static float DEAD_ZONE_SIZE = 2;
	/// <summary>
	/// Release speed, in local units per second, that a drag must exceed to fling; only the excess
	/// over it sets the fling's length and duration.
	/// </summary>
	protected static float FLING_VELOCITY = 500;

	protected Battlefield _battlefield;
	protected bool _isDragInProgress;
	protected Vector2 _startTouchPosition;
	protected Vector2 _lastTouchPosition;
	protected float _startTime;
	protected GoTween _flingTween;
	protected Vector2 _touchPositionInMetres = new Vector2();

	public BattleScreenTouchHandler(Battlefield battlefield)
	{
		_battlefield = battlefield;
	}
	
	public override void HandleAddedToStage() 
	{					
		base.HandleAddedToStage();					
		Futile.touchManager.AddMultiTouchTarget(this);					
	}
	
	public override void HandleRemovedFromStage() 
	{					
		base.HandleRemovedFromStage();				
		Futile.touchManager.RemoveMultiTouchTarget(this);				
	}						
	
	public void HandleMultiTouch(FTouch[] touches) 
	{
		if (UndeadInvasionBehaviour.INSTANCE.IsDialogOpen() || UndeadInvasionBehaviour.INSTANCE.isBattleOver)
		{
			return;
		}

		Vector2 touchPosition = GlobalToLocal(touches[0].position);
	
		if (touches[0].phase == TouchPhase.Began)
		{
			_startTouchPosition = touchPosition;
			_lastTouchPosition = _startTouchPosition;
			_startTime = Time.time;
			_isDragInProgress = false;
			
			// A new touch cancels any running fling so the finger takes over the view.
			if (_flingTween != null)
			{
				_flingTween.destroy();
				_flingTween = null;    
			}
		}
		
		if (touches[0].phase == TouchPhase.Moved)
		{
			if (! _isDragInProgress)
			{
				float distance = Vector2Utils.DistanceBetweenPoints(_startTouchPosition, touchPosition);
						
				if (distance > DEAD_ZONE_SIZE)
				{
					_isDragInProgress = true;
				}
			}
			
			if (_isDragInProgress)
			{	
				float movement = touchPosition.x -_lastTouchPosition.x;								

				// At 64 local units per metre, moving the finger 64 units right shifts the view 1
				// m left, so the content follows the finger.
				_battlefield.MoveViewPositionTo(_battlefield.currentViewPositionInMetres - movement / 64f);
				_lastTouchPosition = touchPosition;
			}
		}
		
		// Tap - halt or advance the nearest controllable unit.
		
		if (touches[0].phase == TouchPhase.Ended)
		{		
			if (_isDragInProgress)
			{
				float endTime = Time.time;
				// Speed is measured over the whole gesture from start to release. For example, 300
				// units in 0.2 s gives 1500; the excess of 1000 gives a distance of -10 m and a
				// time of 0.4 s.
				float flingVelocity = (touchPosition.x - _startTouchPosition.x) / (endTime - _startTime);
				
				if (Mathf.Abs(flingVelocity) > FLING_VELOCITY)
				{					
					if (flingVelocity > 0)
					{
						flingVelocity -= FLING_VELOCITY;
					}
					else
					{
						flingVelocity += FLING_VELOCITY;
					}
					
					float distance = -5f * flingVelocity / FLING_VELOCITY; 
					float time = Mathf.Abs(flingVelocity * 0.2f) / FLING_VELOCITY;
					
					GoTweenConfig config = new GoTweenConfig();
					config.floatProp("currentViewPositionInMetres", _battlefield.currentViewPositionInMetres + distance);
					config.setEaseType(GoEaseType.CubicOut);
					_flingTween = Go.to(_battlefield, time, config);
				}
			}
			else
			{
				// The tap is converted to battlefield metres, with y measured downward from 2.5 m.
				// Only units within 0.7 m are eligible, and the nearest one wins.
				_touchPositionInMetres.x = _battlefield.currentViewPositionInMetres + touchPosition.x / 64f;
				_touchPositionInMetres.y = 5f/2 - touchPosition.y / 64f;
				
				Unit selectedUnit = null;
				float closestDistance = Single.MaxValue;

				for (int i = 0; i < _battlefield.unitList.Count; i++)
				{
					if (! _battlefield.unitList[i].isDead && 
						_battlefield.unitList[i].isControllable &&
						 _battlefield.unitList[i].side == UnitAllegiance.GOOD)
					{
						float distance = Vector2Utils.DistanceBetweenPoints(_touchPositionInMetres, _battlefield.unitList[i].positionInMetres);

						if (distance < 0.7f && distance < closestDistance)
						{
							selectedUnit = _battlefield.unitList[i]; 
							closestDistance = distance;
						}
					}
				}
				
				if (selectedUnit != null)
				{
					// A tap toggles the unit: moving units halt and standing units advance; any
					// other default state is ignored.
					if (selectedUnit.defaultState == UnitState.MOVING)
					{
						selectedUnit.Halt();
					}
					else if (selectedUnit.defaultState == UnitState.STANDING)
					{
						selectedUnit.Advance();
					}
				}
			}
			
			_isDragInProgress = false;
		}
	}
}
