/*
 * Sprite particle with mass 0.5. Its elementName swaps the sprite's texture, and its windIndex
 * picks which SnowManager wind value pushes it.
 */
using UnityEngine;

public class Snowflake : FSpriteParticle
{
    protected int _windIndex;

    public Snowflake(string elementName = "snowflake") : 
    base(elementName){
        SetMass(0.5f);
    }

    public string elementName{
        get{ return _sprite.element.name; }
        set{ _sprite.SetElementByName(value); }
    }

    public int windIndex{
        get{ return _windIndex; }
        set{ _windIndex = value; }
    }
}
