/*
 * Trait that creates an uncontrollable Paladin on its owner's battlefield on its first update,
 * then on each later update keeps that guard close to the owner by switching it between standing
 * and moving.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class GuardedTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Guarded";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Provides a loyal bodyguard.</p>";

	/// <summary>
	/// 
	/// </summary>
	protected Unit _guard;

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public GuardedTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.GUARDED;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_guarded";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void Update(float seconds)
	{
		// The guard is built on the first update and not in the constructor, where the owner may
		// still be null; once it dies, nothing respawns it.
		if (_guard == null)
		{
			_guard = new Paladin(_owner.battlefield);
			_guard.path = 2;
			_guard.isControllable = false;
			_owner.battlefield.AddUnit(_guard);
		}
		else if (_guard.isDead == false)
		{
			// The 0.9 to 1.1 metre band is a dead zone, so the guard does not flip state every
			// frame. For an owner at x 10.0, a guard at 11.2 stops and starts moving again only
			// below 10.9.
			if (_guard.positionInMetres.x > owner.positionInMetres.x + 1.1f)
			{
				_guard.defaultState = UnitState.STANDING;
				if (_guard.state == UnitState.MOVING)
				{
					_guard.state = UnitState.STANDING;
				}
			}
			else  if (_guard.positionInMetres.x < owner.positionInMetres.x + 0.9f &&
				_guard.defaultState == UnitState.STANDING)
			{
				_guard.defaultState = UnitState.MOVING;
				if (_guard.state == UnitState.STANDING)
				{
					_guard.state = UnitState.MOVING;
				}
			}
		}
	}
}
