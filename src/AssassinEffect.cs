/*
 * Unit effect that doubles any damage figure given to it, e.g. 15 becomes 30, and returns a fixed
 * dark-red additive tint.
 */
using UnityEngine;

public class AssassinEffect : UnitEffect
{
	public AssassinEffect(Unit target) : base(target)
	{
		_id = UnitEffects.ASSASSIN;
	}
		
	public override int GetAdjustedDamage(int damage)
	{
		return damage *2;
	}
	
	public override Color GetAdditiveColor()
	{
		return ADDITIVE_COLOR;
	}
	protected static Color ADDITIVE_COLOR = new Color(0.3f, 0.0f, 0.0f, 1.0f);
}
