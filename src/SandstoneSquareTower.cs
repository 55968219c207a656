/*
 * A one-guard sandstone tower. The constructor puts the body, an open door and a guard marker on
 * the background layer and the parapet on its own layer. AddGuard seats the guard on the tower's x
 * at 0.7 m, removes the marker, closes the door and plays the shutting sound. The random maps
 * count it as one guard slot.
 */
using UnityEngine;

public class SandstoneSquareTower : Tower
{
	protected FSprite	_doorSprite;
	protected FSprite	_markerSprite;

	public SandstoneSquareTower() : base()
	{
		_backgroundLayer.AddChild(UIConstants.BattlefieldSprite("square_tower_sandstone"));
		_doorSprite = UIConstants.BattlefieldSprite("tower_door_open");
		_backgroundLayer.AddChild(_doorSprite);
		_markerSprite = UIConstants.BattlefieldSprite("tower_guard_marker");
		// The marker is raised above the base and left centred on x.
		_markerSprite.y = 83.2f;
		_backgroundLayer.AddChild(_markerSprite);
		_parapetLayer.AddChild(UIConstants.BattlefieldSprite("square_tower_sandstone_parapet"));
	}

	// Add a guard into this defensive structure
	public override bool AddGuard(TowerGuardUnit guard)
	{
		_guardList.Add(guard);
		guard.container.RemoveFromContainer();
		guard.SetPositionInMetres(xPositionInMetres, 0.7f);
		_guardLayer.AddChild(guard.container);
		_markerSprite.RemoveFromContainer();
		_doorSprite.SetElementByName("tower_door_closed");

		_battlefield.PlaySoundAt("sounds/wooden_barn_door_shut_002", _entranceXPositionInMetres, 1.0f);

		return true;
	}
}
