/// <summary>
/// A three-guard tower. The constructor lays out the stronghold image, an open-door sprite and
/// three guard markers in the background layer, with parapets above the guard layer. AddGuard fills
/// the spots in arrival order, removing each spot's marker and placing the guard at the tower's x
/// plus that marker's offset. The third guard closes the doors and plays a sound at the entrance.
/// The entrance is set 1 m left of the tower's x.
/// </summary>
public class Stronghold : Tower
{
	protected FSprite _markerSprite1;
	protected FSprite _markerSprite2;
	protected FSprite _markerSprite3;
	protected FSprite _doorSprite;
	
	public Stronghold()
	{
		_backgroundLayer.AddChild( UIConstants.BattlefieldSprite("stronghold") );
		
		_doorSprite = UIConstants.BattlefieldSprite("stronghold_doors_open");
		_backgroundLayer.AddChild( _doorSprite );
		
		_markerSprite1 = UIConstants.BattlefieldSprite( "tower_guard_marker" );
		// The marker offsets of 1.5, 0.16 and -2.1 reappear as the guards' metre offsets in
		// AddGuard.
		_markerSprite1.x = 1.5f * Futile.pixelsPerTileOnRetinaDisplay;
		_markerSprite1.y = 0.8f * Futile.pixelsPerTileOnRetinaDisplay; 
		_backgroundLayer.AddChild( _markerSprite1 );
		
		_markerSprite2 = UIConstants.BattlefieldSprite( "tower_guard_marker" );
		_markerSprite2.x = 0.16f * Futile.pixelsPerTileOnRetinaDisplay;
		_markerSprite2.y = 0.8f * Futile.pixelsPerTileOnRetinaDisplay; 
		_backgroundLayer.AddChild( _markerSprite2 );
		
		_markerSprite3 = UIConstants.BattlefieldSprite( "tower_guard_marker" );
		_markerSprite3.x = -2.1f * Futile.pixelsPerTileOnRetinaDisplay;
		_markerSprite3.y = 0.8f * Futile.pixelsPerTileOnRetinaDisplay; 
		_backgroundLayer.AddChild( _markerSprite3 );
		
		_parapetLayer.AddChild( UIConstants.BattlefieldSprite("stronghold_parapets") );
	}
	
	override public float xPositionInMetres
	{
		set
		{
			_xPositionInMetres = value;
			// For example, a tower at 6 m has its entrance at 5 m, which is where the door-shut
			// sound plays.
			_entranceXPositionInMetres = value-1.0f;
			_guardLayer.x = -_xPositionInMetres * Futile.pixelsPerTileOnRetinaDisplay;
		}
		get
		{
			return _xPositionInMetres;
		}
	}
	
	override public int GetAvailableGuardPositionCount()
	{
		// Three spots in all; with two guards listed this returns 1.
		return 3 - _guardList.Count;
	}
	
	override public bool AddGuard( TowerGuardUnit guard )
	{
		// The spot is chosen from the list count after adding, so guards take spots 1, 2 and 3 in
		// order.
		_guardList.Add( guard );
		
		// Detached from its previous parent before it joins _guardLayer below.
		guard.container.RemoveFromContainer();
		
		if(_guardList.Count == 1)
		{
			_markerSprite1.RemoveFromContainer();
			guard.SetPositionInMetres( xPositionInMetres + 1.5f, 1.35f );
		}
		else if (_guardList.Count == 2)
		{
			_markerSprite2.RemoveFromContainer();
			guard.SetPositionInMetres( xPositionInMetres + 0.16f, 1.35f );
		}
		else if (_guardList.Count == 3)
		{
			_markerSprite3.RemoveFromContainer();
			guard.SetPositionInMetres( xPositionInMetres - 2.1f, 1.35f );
			// The doors close only when the third spot is taken, and _battlefield must be set by
			// then for the sound call.
			_doorSprite.SetElementByName("stronghold_doors_closed");
			_battlefield.PlaySoundAt("sounds/wooden_barn_door_shut_002", _entranceXPositionInMetres, 1.0f);
		}
		
		_guardLayer.AddChild( guard.container );
		
		// Returns true in every case.
		return true; // success!
	}
}
