using UnityEngine;

/// <summary>
/// 
/// </summary>
public abstract class Trait
{
	/// <summary>
	/// 
	/// </summary>
	protected int _id;

	/// <summary>
	/// 
	/// </summary>
	protected Unit _owner;

	/// <summary>
	/// 
	/// </summary>
	protected string _name;

	/// <summary>
	/// 
	/// </summary>
	protected string _description;

	/// <summary>
	/// 
	/// </summary>
	protected string _iconElementName;

	/// <summary>
	/// 
	/// </summary>
	public Trait(Unit owner)
	{
		// Owner may be null, as it is for every trait built by Traits.GetTrait. It must be
		// assigned through owner before Update or ApplyToUnit, which use it without a check.
		_owner = owner;
	}

	/// <summary>
	/// 
	/// </summary>
	public int id
	{
		get { return _id; }
		set { _id = value; }
	}

	/// <summary>
	/// 
	/// </summary>
	public Unit owner
	{
		get { return _owner; }
		set { _owner = value; }
	}

	/// <summary>
	/// 
	/// </summary>
	public string name
	{
		get { return _name; }
		set { _name = value;  }
	}

	/// <summary>
	/// A snippet of HTML that describes the trait and icon.
	/// </summary>
	public string description
	{
		get { return _description; }
		set { _description = value;  }
	}

	/// <summary>
	/// 
	/// </summary>
	public string iconElementName
	{
		get { return _iconElementName; }
		set { _iconElementName = value;  }
	}

	/// <summary>
	/// Called when first applied.
	/// </summary>
	public virtual void ApplyToUnit(Unit unit)
	{
	}

	/// <summary>
	/// 
	/// </summary>
	public virtual int GetAdjustedDamageDealt(Unit hitUnit, int damage)
	{
		// The default leaves damage dealt unchanged. Overrides return the new value instead of
		// changing state.
		return damage;
	}

	/// <summary>
	/// 
	/// </summary>
	public virtual void ApplyUnitEffectsToHitUnit(Unit hitUnit, int damage)
	{
	}

	/// <summary>
	/// 
	/// </summary>
	public virtual int GetAdjustedDamageReceived(Unit hitBy, int damage, UnitAttackType attackType)
	{
		// The default returns damage received unchanged. Subclasses may lower it, down to 0 for
		// full immunity.
		return damage;
	}

	/// <summary>
	/// 
	/// </summary>
	public virtual bool IsUnitEffectAllowed(UnitEffect unitEffect)
	{
		// The default allows every unit effect. Overrides return false to block specific effect
		// ids.
		return true;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="seconds"></param>
	/// <returns></returns>
	public virtual float GetAdjustedUpdateTime(float seconds)
	{
		// The default keeps time unchanged. Overrides multiply it to speed the owner up, for
		// example by 1.25 or 1.5.
		return seconds;
	}

	/// <summary>
	/// 
	/// </summary>
	public virtual void Update(float seconds)
	{
	}
}
