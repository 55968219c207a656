/*
 * Makes a Paladin variant carrying a GhostEffect, with 600 health, 8 damage and no death sound.
 */
using UnityEngine;

public class GhostKnight : Paladin
{
	public GhostKnight(Battlefield battlefield) : base(battlefield) 
	{
		AddUnitEffect(new GhostEffect(this));
	}

	protected override void Init()
	{
		base.Init ();

		maxHealth = 600;
		damage = 8;
	}
	protected override void PlayDeathSound()
	{
	}


}
