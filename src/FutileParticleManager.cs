using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A container that pools particles of one kind. GetParticle hands out a dead particle again, or
/// a new one while fewer than GetMaxParticleCount exist; once all of them are live it makes no
/// more but starts the oldest live one again, since no caller expects to be refused.
/// The owner shows each particle it gets and calls Update every frame.
/// </summary>
public abstract class FutileParticleManager : FContainer {
	protected List<FutileParticle> _liveParticleList = new List<FutileParticle>();
	protected List<FutileParticle> _deadParticleList = new List<FutileParticle>();

	/// <summary>
	/// The manager adds itself to parent, unless parent is null.
	/// </summary>
	public FutileParticleManager(FContainer parent) {
		if (parent != null) {
			parent.AddChild(this);
		}
	}

	public FutileParticle GetParticle() {
		FutileParticle particle;
		if (_deadParticleList.Count > 0) {
			particle = _deadParticleList[_deadParticleList.Count - 1];
			_deadParticleList.RemoveAt(_deadParticleList.Count - 1);
		} else if (_liveParticleList.Count < GetMaxParticleCount()) {
			particle = CreateNewParticle();
		} else {
			particle = _liveParticleList[0];
			_liveParticleList.RemoveAt(0);
		}
		particle.Start();
		_liveParticleList.Add(particle);
		return particle;
	}

	/// <summary>
	/// Ages and moves every live particle, then hides the dead ones and keeps them for reuse.
	/// </summary>
	public virtual void Update(float seconds) {
		for (int i = _liveParticleList.Count - 1; i >= 0; i--) {
			FutileParticle particle = _liveParticleList[i];
			particle.Update(seconds);
			if (!particle.IsAlive()) {
				particle.Hide();
				_liveParticleList.RemoveAt(i);
				_deadParticleList.Add(particle);
			}
		}
	}

	protected abstract FutileParticle CreateNewParticle();

	protected abstract int GetMaxParticleCount();
}
