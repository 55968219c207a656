/*
 * A ghostly pirate whose every hit also stuns its target for 2 seconds.
 */
using UnityEngine;

public class PirateGhost : Pirate 
{
	public PirateGhost(Battlefield battlefield) : base(battlefield)
	{
		AddUnitEffect(new GhostEffect(this));
	}
	
	public override void Hit()
	{
		base.Hit();
		
		EffectsManager.ApplyStunEffect(attackTarget, 2f);
	}
}
