/*
 * Vampire at rank 6 that stands still one metre inside the far end on path 2 and cannot be knocked
 * back or frightened.
 */
using UnityEngine;
public class VampireVillain : Vampire
{
	public VampireVillain(Battlefield battlefield) : 
		base(battlefield)
	{
		SetRank(6);
	}
	
	protected override void Init()
	{
		base.Init();
	
		SetInitialPositionInMetres(_battlefield.widthInMetres - 1.0f);
		
		speed = 0.0f;
		
		path = 2;
		
		isKnockbackable = false;
		isFearable = false;
		
		defaultState = UnitState.STANDING;
	}
}
