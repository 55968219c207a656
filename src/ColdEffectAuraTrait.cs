/*
 * Every two seconds, gives every unit of the other side within 3 metres along x of the owner a
 * cold effect of 2 damage over 2 seconds.
 */
using UnityEngine;

public class ColdEffectAuraTrait : Trait
{

public const string NAME = "Cold Aura";
public const string DESCRIPTION = "<p>Chills nearby enemies, slowing and damaging them.</p>";

protected float _applyAuraCountdown = 2;

public 
ColdEffectAuraTrait( Unit owner = null ) : base( owner )
{
id = Traits.COLD_AURA;
name = NAME;
description = DESCRIPTION;
}

public override void
Update( float seconds )
{
_applyAuraCountdown -= seconds;
if ( _applyAuraCountdown <= 0 )
{
for ( int index = 0; index < _owner.battlefield.unitList.Count; index++ )
{
if ( _owner.battlefield.unitList[index] != _owner &&
_owner.battlefield.unitList[index].side != _owner.side )
{
// Only horizontal distance counts; y is ignored.
if ( Mathf.Abs( _owner.positionInMetres.x - _owner.battlefield.unitList[index].positionInMetres.x ) < 3 )
{
EffectsManager.ApplyColdEffect(
_owner.battlefield.unitList[index],
2,
2 );
}
}
}
// Adding 2 instead of resetting keeps the overshoot: a countdown of -0.3 becomes 1.7, so the
// period averages two seconds.
_applyAuraCountdown += 2;						
}
}

}
