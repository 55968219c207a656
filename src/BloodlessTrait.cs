/*
 * Refuses effects whose id is BLEEDING or POISON and allows every other effect.
 */
using UnityEngine;

public class BloodlessTrait : Trait
{

public const string NAME = "Bloodless";
public const string DESCRIPTION = "<p>Immune to bleeding and poison.</p>";

public
BloodlessTrait( Unit owner = null ) : base( owner )
{
id = Traits.BLOODLESS;
name = NAME;
description = DESCRIPTION;
}

/// <summary>
/// The check goes by id alone, so any effect class carrying one of those ids is refused.
/// </summary>
public override bool
IsUnitEffectAllowed( UnitEffect unitEffect )
{
if ( unitEffect.id == UnitEffects.BLEEDING) 
{ 
return false; 
} 

if ( unitEffect.id == UnitEffects.POISON) 
{ 
return false; 
} 
return true;
}
}
