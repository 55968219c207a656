using UnityEngine;

/// <summary>
/// A sprite particle whose element is set by an animator, which plays from the start at each use.
/// </summary>
public class FSpriteAnimatorParticle : FutileParticle {
	protected FSpriteAnimator _animator;
	protected FSprite _sprite;

	public FSpriteAnimatorParticle(FSpriteAnimator animator) {
		_animator = animator;
		_sprite = new FSprite(animator.GetCurrentFrame());
		_animator.target = _sprite;
		_container.AddChild(_sprite);
	}

	public FSprite sprite {
		get { return _sprite; }
	}

	public override void Start() {
		base.Start();
		_animator.Rewind();
	}

	public override void Update(float seconds) {
		base.Update(seconds);
		_animator.Update(seconds);
	}
}
