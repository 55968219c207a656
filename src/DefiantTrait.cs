/*
 * Scales the owner's update time by 1.5 once its health is at or below a fifth of its maximum.
 */
using UnityEngine;

public class DefiantTrait : Trait
{

public const string NAME = "Defiant";
public const string DESCRIPTION = "<p>Boosts speed by 50% when health falls below 20%.</p>";

public
DefiantTrait( Unit owner = null ) : base( owner )
{
id = Traits.DEFIANT;
name = NAME;
description = DESCRIPTION;
iconElementName = "button_defiant";
}

public override float
GetAdjustedUpdateTime( float seconds )
{
// Casting both to float avoids integer division; health 20 of 100 gives 0.2, which qualifies.
float healthFraction = (float)_owner.health / (float)_owner.maxHealth; 
if ( healthFraction <= 0.2f )
{
return seconds * 1.5f;
}
return seconds;
}

}
