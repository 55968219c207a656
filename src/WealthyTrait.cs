/*
 * Trait that waits until its accumulated update time passes one second, then once awards 10 gold,
 * shows a floating label and plays a coin sound at the owner's position.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class WealthyTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Wealthy";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Gain 10 gold at the start of each battle.</p>";

	/// <summary>
	/// 
	/// </summary>
	protected float _time;

	/// <summary>
	/// 
	/// </summary>
	protected bool _isDone;

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public WealthyTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.WEALTHY;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_wealthy";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void Update(float seconds)
	{
		if (_isDone == false)
		{
			_time += seconds;
			// The check is strictly greater than, so exactly 1.0 accumulated seconds waits for the
			// next update.
			if (_time > 1.0f)
			{
				// _isDone is set before the reward, so the gold is granted only once per trait
				// instance.
				_isDone = true;
				_owner.battlefield.GoldEarned(10);
				_owner.battlefield.AddWordParticle("Wealthy\n+10", 
					_owner.positionInMetres.x, _owner.positionInMetres.y - 0.5f);
				_owner.battlefield.PlaySoundAt("sounds/coins",
					_owner.positionInMetres.x, 1.0f);
			}
		}
	}
}
