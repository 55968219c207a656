/*
 * Charges the battlefield 4 gold each time the owner's timer passes ten seconds. Each charge also
 * shows a "-4 Gold" word particle above the owner and plays a coin sound.
 */
using UnityEngine;

public class EmbezzlerTrait : Trait
{

public const string NAME = "Embezzler";
public const string DESCRIPTION = "<p>Lose 4 gold every 10 seconds.</p>";

protected float _time;
protected bool _isDone;

public
EmbezzlerTrait( Unit owner = null ) : base( owner )
{
id = Traits.EMBEZZLER;
name = NAME;
description = DESCRIPTION;
}

public override void
Update( float seconds )
{
_time += seconds;
if ( _time > 10 )
{
_owner.battlefield.GoldSpent( 4 );
// Only one charge happens per call, and subtracting 10 keeps the remainder. A 25 s step leaves 15
// s, so the next call charges again.
_time -= 10;
_owner.battlefield.AddWordParticle( "-4 Gold", _owner.positionInMetres.x, _owner.positionInMetres.y - 0.5f );
_owner.battlefield.PlaySoundAt( "sounds/coins", _owner.positionInMetres.x, 1.0f );
}
}

}
