/*
 * On every hit, freezes the hit unit for one second with 2 damage, ticking every 0.5 s.
 */
using UnityEngine;

public class FrostyTrait : Trait
{

public const string NAME = "Frosty";
public const string DESCRIPTION = "<p>Adds freeze effect to attack.</p>";

public
FrostyTrait( Unit owner = null ) : base( owner )
{
id = Traits.FROSTY;
name = NAME;
description = DESCRIPTION;
iconElementName = "button_frosty";
}

public override void
ApplyUnitEffectsToHitUnit( Unit hitUnit, int damage )
{
// A new freeze is added per hit rather than extending a live one.
EffectsManager.ApplyFreezeEffect(hitUnit, 2, 1);
}

}
