/*
 * Dias tower that draws its base and a guard marker 3 units up. It seats each added guard at the
 * tower's x and 2.05 metres, then removes the marker.
 */
using UnityEngine;

public class DiasTower : Tower
{
	protected FSprite _markerSprite;
	
	public DiasTower ()
	{
		_backgroundLayer.AddChild(UIConstants.BattlefieldSprite("tower_dias"));
		
		_markerSprite = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite.y = 3f;
		_backgroundLayer.AddChild(_markerSprite);
	}
	
	public override bool AddGuard(TowerGuardUnit guard)
	{
		_guardList.Add(guard);
		
		guard.container.RemoveFromContainer();
		
		guard.SetPositionInMetres(xPositionInMetres, 2.05f);
		
		_guardLayer.AddChild(guard.container);
		
		_markerSprite.RemoveFromContainer();
		
		return true;
	}
}
