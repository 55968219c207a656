/// <summary>
/// Night fort wall tower with an open door sprite and three guard markers stacked 32 units apart,
/// at y 121.6, 89.6 and 57.6. AddGuard appends the guard first, then uses the new list count to
/// pick a slot. The first guard goes at 0.2 metres, the second at 0.7 and the third at 1.2, each
/// half a metre right of the tower's x, and the matching marker is removed. Filling the third slot
/// also swaps in the closed door sprite and plays a door sound at the tower entrance. A guard
/// beyond the third joins the guard layer without a new position.
/// </summary>
public class FortWallTowerNight : Tower
{
	protected FSprite _doorSprite;
	
	protected FSprite _markerSprite1;
	protected FSprite _markerSprite2;
	protected FSprite _markerSprite3;

	public FortWallTowerNight ()
	{
		_backgroundLayer.AddChild(UIConstants.BattlefieldSprite("fort_wall_tower_night"));
		_doorSprite = UIConstants.BattlefieldSprite("fort_wall_tower_door_open_night");
		_backgroundLayer.AddChild(_doorSprite);
		
		
		_markerSprite1 = UIConstants.BattlefieldSprite("tower_guard_marker_night");
		_markerSprite1.x = 32;
		_markerSprite1.y = 121.6f;
		_backgroundLayer.AddChild(_markerSprite1);
		
		_markerSprite2 = UIConstants.BattlefieldSprite("tower_guard_marker_night");
		_markerSprite2.x = 32;
		_markerSprite2.y = 121.6f - 32;
		_backgroundLayer.AddChild(_markerSprite2);
		
		_markerSprite3 = UIConstants.BattlefieldSprite("tower_guard_marker_night");
		_markerSprite3.x = 32;
		_markerSprite3.y = 121.6f - 64;
		_backgroundLayer.AddChild(_markerSprite3);
	}
	
	public override int GetAvailableGuardPositionCount()
	{
		// With one guard seated this returns 3 - 1 = 2.
		return 3 - _guardList.Count;
	}
	
	public override bool AddGuard(TowerGuardUnit guard)
	{
		_guardList.Add(guard);
		
		guard.container.RemoveFromContainer();

		if(_guardList.Count == 1)
		{
			_markerSprite1.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres + 0.5f, 0.2f);
		}
		else if(_guardList.Count == 2)
		{
			_markerSprite2.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres + 0.5f, 0.7f);
		}
		else if(_guardList.Count == 3)
		{
			_markerSprite3.RemoveFromContainer();
			
			guard.SetPositionInMetres(xPositionInMetres + 0.5f, 1.2f);
			
			_doorSprite.SetElementByName("fort_wall_tower_door_closed_night");

			_battlefield.PlaySoundAt(
				"sounds/wooden_barn_door_shut_002", 
				_entranceXPositionInMetres, 
				1f
			);
		}
		
		_guardLayer.AddChild(guard.container);
		
		return true;
	}
}
