using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays sounds loaded from Resources: one-shots, and loops that fade in and out over a number of
/// seconds. Each loop has its own AudioSource, whose volume is moved towards its target every
/// frame; a loop faded out to 0 is stopped and its source destroyed.
/// </summary>
public class SoundPlayer {
	protected GameObject _gameObject;
	protected AudioSource _oneShotSource;

	protected int _nextLoopId = 0;
	protected Dictionary<int, AudioSource> _loopSources = new Dictionary<int, AudioSource>();
	protected Dictionary<int, float> _loopTargetVolumes = new Dictionary<int, float>();
	/// <summary>
	/// Volume change per second.
	/// </summary>
	protected Dictionary<int, float> _loopFadeSpeeds = new Dictionary<int, float>();

	public SoundPlayer() {
		_gameObject = new GameObject("SoundPlayer");
		_oneShotSource = _gameObject.AddComponent<AudioSource>();
		Futile.instance.SignalUpdate += Update;
	}

	public void Play(string resourceId, float volume = 1f) {
		_oneShotSource.PlayOneShot(Resources.Load<AudioClip>(resourceId), volume);
	}

	/// <summary>
	/// Starts a loop at volume 0 and fades it up to volume over fadeSeconds. Returns the loop id.
	/// </summary>
	public int StartLoopFade(string resourceId, float fadeSeconds, float volume) {
		int loopId = _nextLoopId++;
		AudioSource source = _gameObject.AddComponent<AudioSource>();
		source.clip = Resources.Load<AudioClip>(resourceId);
		source.loop = true;
		source.volume = 0;
		source.Play();
		_loopSources[loopId] = source;
		_loopTargetVolumes[loopId] = volume;
		_loopFadeSpeeds[loopId] = volume / fadeSeconds;
		return loopId;
	}

	/// <summary>
	/// Fades the loop out over fadeSeconds, then stops it.
	/// </summary>
	public void StopLoopFade(int loopId, float fadeSeconds) {
		_loopTargetVolumes[loopId] = 0;
		_loopFadeSpeeds[loopId] = _loopSources[loopId].volume / fadeSeconds;
	}

	protected void Update() {
		foreach (int loopId in new List<int>(_loopSources.Keys)) {
			AudioSource source = _loopSources[loopId];
			float target = _loopTargetVolumes[loopId];
			float step = _loopFadeSpeeds[loopId] * Time.deltaTime;
			source.volume = source.volume < target ? Mathf.Min(source.volume + step, target) : Mathf.Max(source.volume - step, target);
			if (source.volume == 0 && target == 0) {
				source.Stop();
				Object.Destroy(source);
				_loopSources.Remove(loopId);
				_loopTargetVolumes.Remove(loopId);
				_loopFadeSpeeds.Remove(loopId);
			}
		}
	}
}
