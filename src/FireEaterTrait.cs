/*
 * Halves incoming damage of the FIREBALL attack type and passes every other type through
 * unchanged.
 */
using UnityEngine;

public class FireEaterTrait : Trait
{

public const string NAME = "Fire-Eater";
public const string DESCRIPTION = "<p>Reduces fire damage by 50%.</p>";

public
FireEaterTrait( Unit owner = null ) : base( owner )
{
id = Traits.FIRE_EATER;
name = NAME;
description = DESCRIPTION;
iconElementName = "button_fire_eater";
}

public override int
GetAdjustedDamageReceived( Unit hitBy, int damage, UnitAttackType attackType )
{
if ( attackType == UnitAttackType.FIREBALL )
{
// Integer division rounds down: 5 becomes 2, and 1 becomes 0.
return damage / 2;
}
return damage;
}

}
