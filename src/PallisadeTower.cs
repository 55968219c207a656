/*
 * Two-guard pallisade tower that draws its base, two guard markers at y 70.4 and 32, and a return
 * sprite on the parapet layer. AddGuard uses the list count after adding to seat the first guard
 * at 1 metre and the second at 1.6, each at the tower's x, removing that slot's marker.
 */
using UnityEngine;

public class PallisadeTower : Tower
{
	protected FSprite _markerSprite1;
	protected FSprite _markerSprite2;
	
	public PallisadeTower ()
	{
		_backgroundLayer.AddChild(UIConstants.BattlefieldSprite("pallisade_tower"));
		
		_markerSprite1 = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite1.x = 0;
		_markerSprite1.y = 70.4f;
		_backgroundLayer.AddChild(_markerSprite1);
		
		_markerSprite2 = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite2.x = 0;
		_markerSprite2.y = 32f;
		_backgroundLayer.AddChild(_markerSprite2);
		
		_parapetLayer.AddChild(UIConstants.BattlefieldSprite("pallisade_tower_return"));
	}
	
	public override float xPositionInMetres 
	{
		get { return _xPositionInMetres; }
		set {
			_xPositionInMetres = value;
			// Setting x to 11 gives an entrance at 10.5 and a guard layer x of -704, at 64 units
			// per metre.
			_entranceXPositionInMetres = value - 0.5f;
			_guardLayer.x = -_xPositionInMetres * 64;
		}
	}
	
	public override int GetAvailableGuardPositionCount ()
	{
		return 2 - _guardList.Count;
	}
	
	public override bool AddGuard (TowerGuardUnit guard)
	{
		_guardList.Add(guard);
		
		guard.container.RemoveFromContainer();

		if(_guardList.Count == 1)
		{
			_markerSprite1.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres, 1f);
		}
		else if(_guardList.Count == 2)
		{
			_markerSprite2.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres, 1.6f);
		}
		
		_guardLayer.AddChild(guard.container);
		
		return true;
	}
}
