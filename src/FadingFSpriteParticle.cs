using UnityEngine;

/// <summary>
/// A sprite particle whose alpha falls from maxAlpha when new to 0 at its max age.
/// </summary>
public class FadingFSpriteParticle : FSpriteParticle {
	public float maxAlpha = 1;

	public FadingFSpriteParticle(string elementName) : base(elementName) {
	}

	public override void Update(float seconds) {
		base.Update(seconds);
		_container.alpha = maxAlpha * (1 - GetAgeFraction());
	}
}
