/*
 * A two-guard stone barricade with no door and no closing sound. Two markers go on the background
 * layer and a parapet on its own layer. The tower overrides the x setter so that its entrance and
 * guard layer follow its position. AddGuard seats guards in arrival order at fixed spots and
 * removes each marker as its position is filled.
 */
using UnityEngine;

public class StoneBarricadeTower : Tower
{
	protected FSprite	_markerSprite1;
	protected FSprite	_markerSprite2;

	public StoneBarricadeTower() : base()
	{
		_backgroundLayer.AddChild(UIConstants.BattlefieldSprite("stone_barricade_tower"));
		
		_markerSprite1 = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite1.x = 28.8f;
		_markerSprite1.y = 64f;
		_backgroundLayer.AddChild(_markerSprite1);

		_markerSprite2 = UIConstants.BattlefieldSprite("tower_guard_marker");
		_markerSprite2.x = -12.8f;
		_markerSprite2.y = 38.4f;
		_backgroundLayer.AddChild(_markerSprite2);
		_parapetLayer.AddChild(UIConstants.BattlefieldSprite("stone_barricade_tower_parapet"));
	}
	/// <summary>
	/// Setting x also puts the entrance 1 m before the tower and shifts the guard layer by -x times
	/// 64. For example, x = 5 gives an entrance at 4 and a guard layer x of -320.
	/// </summary>
	public override float	xPositionInMetres
	{
		get {
			return _xPositionInMetres;
		} set {
			_xPositionInMetres = value;
			_entranceXPositionInMetres = value - 1.0f;

			_guardLayer.x = -_xPositionInMetres * 64.0f;
		}
	}
	
	/// <summary>
	/// Two positions minus the guards already seated: 2, then 1, then 0.
	/// </summary>
	public override int GetAvailableGuardPositionCount()
	{
		return 2 - _guardList.Count;
	}

	/// <summary>
	/// The first guard sits 0.45 m ahead at height 1.1, and the second 0.2 m behind at 1.4. Later
	/// guards are added without being repositioned, and the call always returns true.
	/// </summary>
	public override bool AddGuard(TowerGuardUnit guard)
	{
		_guardList.Add(guard);
		guard.container.RemoveFromContainer();
		if (_guardList.Count == 1) {
			_markerSprite1.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres + 0.45f, 1.1f);
		} else if (_guardList.Count == 2) {
			_markerSprite2.RemoveFromContainer();
			guard.SetPositionInMetres(xPositionInMetres - 0.2f, 1.4f);
		}
		_guardLayer.AddChild(guard.container);

		return true;
	}
}
