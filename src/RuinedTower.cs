/*
 * A two-guard tower. The constructor stacks the ruin image, an open door and two guard markers on
 * the background layer. AddGuard seats guards in arrival order at fixed offsets, removing the
 * matching marker each time. The door closes with a sound only once the second guard is in.
 */
using UnityEngine;

public class RuinedTower : Tower
{
	protected FSprite	_doorSprite;
	protected FSprite	_markerSprite1;
	protected FSprite	_markerSprite2;

	public RuinedTower() : base()
	{
		_backgroundLayer.AddChild(UIConstants.BattlefieldSprite("ruined_tower"));

		_doorSprite = UIConstants.BattlefieldSprite("tower_door_open");
		_backgroundLayer.AddChild(_doorSprite);

		_markerSprite1 = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite1.x = 25.6f;
		_markerSprite1.y = 102.4f;
		_backgroundLayer.AddChild(_markerSprite1);

		_markerSprite2 = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite2.x = -12.8f;
		_markerSprite2.y = 64f;
		_backgroundLayer.AddChild(_markerSprite2);
	}

	/// <summary>
	/// Two positions minus the guards already seated: 2, then 1, then 0.
	/// </summary>
	public override int GetAvailableGuardPositionCount()
	{
		return 2 - _guardList.Count;
	}

	/// <summary>
	/// The first guard sits 0.4 m ahead of the tower at height 0.5, and the second sits 0.2 m
	/// behind it at 1.1. Guards beyond the second match neither branch, so they are added without
	/// being repositioned.
	/// </summary>
	public override bool AddGuard(TowerGuardUnit guard)
	{
		_guardList.Add(guard);
		// The guard's container is detached from its current parent before it is added to this
		// tower's guard layer.
		guard.container.RemoveFromContainer();
		if (_guardList.Count == 1) {
			_markerSprite1.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres + 0.4f, 0.5f);
		} else if (_guardList.Count == 2) {
			_markerSprite2.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres - 0.2f, 1.1f);
			// The door closes only when the second, last position is filled.
			_doorSprite.SetElementByName("tower_door_closed");

			_battlefield.PlaySoundAt("sounds/wooden_barn_door_shut_002", _entranceXPositionInMetres, 1.0f);
		}
		_guardLayer.AddChild(guard.container);

		// Always reports success.
		return true;
	}
}
