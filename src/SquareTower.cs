/*
 * A one-guard stone tower, built like SandstoneSquareTower but with the plain square images.
 * AddGuard seats the guard on the tower's x at 0.7 m, drops the marker, closes the door and plays
 * the shutting sound. It reports success on every call, so any limit on guards is left to the
 * inherited guard count.
 */
using UnityEngine;

public class SquareTower : Tower
{
	protected FSprite	_doorSprite;
	protected FSprite	_markerSprite;

	public SquareTower() : base()
	{
		_backgroundLayer.AddChild(UIConstants.BattlefieldSprite("square_tower"));
		_doorSprite = UIConstants.BattlefieldSprite("tower_door_open");
		_backgroundLayer.AddChild(_doorSprite);
		_markerSprite = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite.y = 83.2f;
		_backgroundLayer.AddChild(_markerSprite);
		_parapetLayer.AddChild(UIConstants.BattlefieldSprite("square_tower_parapet"));
	}

	// Add a guard into this defensive structure
	public override bool AddGuard(TowerGuardUnit guard)
	{
		// The guard is recorded before its container is moved and placed.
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
