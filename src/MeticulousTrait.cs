/// <summary>
/// 
/// </summary>
public class MeticulousTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Meticulous";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Meticulous planning provides double ability recharging speed in the first five seconds of each battle.</p>";

	/// <summary>
	/// 
	/// </summary>
	protected float _time;

	/// <summary>
	/// 
	/// </summary>
	protected bool _isStarted;

	/// <summary>
	/// 
	/// </summary>
	protected bool _isDone;

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public MeticulousTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.METICULOUS;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_meticulous";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void Update(float seconds)
	{
		// _isDone latches on the first update after _time reaches 5 seconds, which ends the bonus
		// for this trait instance.
		if (_isDone == false)
		{
			if (_time < 5.0f)
			{
				// Run at double speed.
				float extraTimeNeeded = seconds;
				if (_time + seconds > 5.0f)
				{
					extraTimeNeeded = _time + seconds - 5.0f;
				}

				// _time is never reset here, so the bonus runs only once per trait instance.
				_time += seconds;

				// The floating trait name is shown only once, on the first update of the bonus
				// period.
				if (_isStarted == false)
				{
					// Show floating text...
					_owner.battlefield.AddWordParticle(NAME, 
						_owner.positionInMetres.x, _owner.positionInMetres.y - 0.5f);

					_isStarted = true;
				}

				// The extra Update call on every action button in the battlefield's bar is what
				// speeds up their recharging.
				for (int i = 0; i < _owner.battlefield.actionButtonBar.actionButtonList.Count; i++)
				{
					_owner.battlefield.actionButtonBar.actionButtonList[i].Update(extraTimeNeeded);
				}
			}
			else
			{
				// Done.
				_isDone = true;
			}
		}
	}
}
