/*
 * Follows the same two-guard pattern as RuinedTower, with the second ruin image and different
 * offsets. The first guard sits 0.2 m behind the tower's x at height 0.5, and the second sits
 * directly on x at 1.1. The door closes with a sound only when the second guard arrives.
 */
using UnityEngine;

public class RuinedTower2 : Tower
{
	protected FSprite	_doorSprite;
	protected FSprite	_markerSprite1;
	protected FSprite	_markerSprite2;

	public RuinedTower2() : base()
	{
		_backgroundLayer.AddChild(UIConstants.BattlefieldSprite("ruined_tower_2"));

		_doorSprite = UIConstants.BattlefieldSprite("tower_door_open");
		_backgroundLayer.AddChild(_doorSprite);

		_markerSprite1 = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite1.x = -12.8f;
		_markerSprite1.y = 102.4f;
		_backgroundLayer.AddChild(_markerSprite1);

		_markerSprite2 = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite2.x = 0;
		_markerSprite2.y = 64f;
		_backgroundLayer.AddChild(_markerSprite2);
	}

	public override int GetAvailableGuardPositionCount()
	{
		// Two positions minus the guards already seated.
		return 2 - _guardList.Count;
	}

	/// <summary>
	/// Guards beyond the second are added to the list and the layer without being repositioned, and
	/// no marker is removed for them.
	/// </summary>
	public override bool AddGuard(TowerGuardUnit guard)
	{
		_guardList.Add(guard);
		guard.container.RemoveFromContainer();
		if (_guardList.Count == 1) {
			_markerSprite1.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres - 0.2f, 0.5f);
		} else if (_guardList.Count == 2) {
			_markerSprite2.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres, 1.1f);
			_doorSprite.SetElementByName("tower_door_closed");

			_battlefield.PlaySoundAt("sounds/wooden_barn_door_shut_002", _entranceXPositionInMetres, 1.0f);
		}
		// The guard's container is attached after positioning, so it appears already in place.
		_guardLayer.AddChild(guard.container);

		return true;
	}
}
