/*
 * A stationary rank-6 dark dwarf that stands just inside the east edge, cannot be knocked back or
 * feared, and carries a cold aura.
 */
using UnityEngine;

public class DarkDwarfVillain : DarkDwarf 
{
	public DarkDwarfVillain(Battlefield battlefield) : base(battlefield) 
	{
		SetRank(6);
		AddTrait(new ColdEffectAuraTrait(this));
		AddUnitEffect(new ColdAuraEffect(this));
	}
	
	protected override void Init()
	{
		base.Init();
		this.SetInitialPositionInMetres(_battlefield.widthInMetres - 1f);
		speed = 0;
		path = 1;
		isKnockbackable = false;
		isFearable = false;
		defaultState = UnitState.STANDING;
	}
}
