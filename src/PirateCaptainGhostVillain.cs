/*
 * A ghostly captain at rank 6 whose every hit also stuns its target for 2 seconds.
 */
using UnityEngine;

public class PirateCaptainGhostVillain : PirateCaptain
{	
	public PirateCaptainGhostVillain(Battlefield battlefield) : base(battlefield)
	{
		SetRank(6);
		AddUnitEffect(new GhostEffect(this));
	}
	
	public override void Hit()
	{
		base.Hit();
		
		EffectsManager.ApplyStunEffect(attackTarget, 2f);
	}
	
	public override void SetRank (int rank)
	{
		base.SetRank (rank);
		
		// At rank 6 this gives 50 damage and 1400 health.
		damage = 15 + 5 * (_rank + 1);
		maxHealth = 700 + 100 * (_rank + 1);
	}
}
