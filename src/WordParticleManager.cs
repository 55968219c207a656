using UnityEngine;

/// <summary>
/// Shows short words, such as "Halt!" over a unit, that drift away and fade out. Subclasses make
/// the FLabelParticle each word is drawn with.
/// </summary>
public abstract class WordParticleManager : FutileParticleManager {
	public WordParticleManager() : base(null) {
	}

	/// <summary>
	/// Adds a word that drifts and fades out, at the subclass's velocity and age.
	/// </summary>
	public abstract void AddWord(float x, float y, string text, float scale);

	/// <summary>
	/// Adds a word that moves at velocity and fades out over maxAge seconds.
	/// </summary>
	public void AddWord(float x, float y, string text, float scale, Vector2 velocity, float maxAge) {
		FLabelParticle particle = (FLabelParticle)GetParticle();
		particle.label.UpdateText(text);
		particle.container.scale = scale;
		particle.container.alpha = 1;
		particle.SetPosition(x, y);
		particle.SetVelocity(velocity);
		particle.SetMaxAge(maxAge);
		particle.Show(this);
	}

	public override void Update(float seconds) {
		base.Update(seconds);
		foreach (FutileParticle particle in _liveParticleList) {
			particle.container.alpha = 1 - particle.GetAgeFraction();
		}
	}

	protected override int GetMaxParticleCount() {
		return 50;
	}
}
