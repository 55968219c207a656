/**
 * Queen Hero
 *
 * Queen as a potential hero.
 */
public class QueenHero : Queen
{
	/// <summary>
	/// A Queen that starts at 1 metre instead of -1 and carries an extra trait.
	/// </summary>
	public QueenHero (Battlefield battlefield) : base (battlefield)
	{
	}

	protected override void Init ()
	{
		// Runs the Queen stats first; the lines after only override the start position and add a
		// trait.
		base.Init ();

		// Unit stats
		SetInitialPositionInMetres (1);

		// Traits
		AddTrait (new MeticulousTrait(null));
	}
}
