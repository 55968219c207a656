using UnityEngine;

/// <summary>
/// An animated sprite particle whose alpha falls from maxAlpha when new to 0 at its max age.
/// </summary>
public class FadingFSpriteAnimatorParticle : FSpriteAnimatorParticle {
	public float maxAlpha = 1;

	public FadingFSpriteAnimatorParticle(FSpriteAnimator animator) : base(animator) {
	}

	public override void Update(float seconds) {
		base.Update(seconds);
		_container.alpha = maxAlpha * (1 - GetAgeFraction());
	}
}
