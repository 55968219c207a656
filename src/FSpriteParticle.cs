using UnityEngine;

/// <summary>
/// A particle drawn as one sprite.
/// </summary>
public class FSpriteParticle : FutileParticle {
	protected FSprite _sprite;

	public FSpriteParticle(string elementName) {
		_sprite = new FSprite(elementName);
		_container.AddChild(_sprite);
	}

	public FSprite sprite {
		get { return _sprite; }
	}
}
