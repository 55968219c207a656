/*
 * Shows text particles in the bold UI font, each starting with a velocity of 25 in +y, by passing
 * that velocity and the value 2 to the base class's six-argument AddWord.
 */
using UnityEngine;

public class UndeadInvasionWordParticleManager : WordParticleManager
{
	protected Vector2 VELOCITY = new Vector2(0f, 25f);

	public UndeadInvasionWordParticleManager()
	{
	}

	public override void AddWord(float x, float y, string text, float scale)
	{
		this.AddWord(x, y, text, scale, this.VELOCITY, 2f);
	}

	protected override FutileParticle CreateNewParticle()
	{
		return new FLabelParticle(UIConstants.STYLE.fontNameBold, string.Empty);
	}
}
