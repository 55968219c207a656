// Stand-in for the GoKit tween library: Go, which starts tweens and, as a MonoBehaviour that the
// player loop updates each frame, advances them. It is created on first use; when the player loop
// boots again the old one is destroyed, and with it its tweens.
using System.Collections.Generic;
using UnityEngine;

public class Go : MonoBehaviour
{
    private static Go _instance;

    private readonly List<AbstractGoTween> _tweens = new List<AbstractGoTween>();

    private static Go instance
    {
        get
        {
            if (_instance == null || _instance.isDestroyed)
            {
                _instance = new GameObject("GoKit").AddComponent<Go>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Creates a tween of the target's properties named in the config, and plays it.
    /// </summary>
    public static GoTween to(object target, float duration, GoTweenConfig config)
    {
        GoTween tween = new GoTween(target, duration, config);
        tween.play();
        return tween;
    }

    public static void addTween(AbstractGoTween tween)
    {
        if (!instance._tweens.Contains(tween))
        {
            instance._tweens.Add(tween);
        }
    }

    /// <summary>
    /// Advances the running tweens there were at the start of the frame and drops the ended ones.
    /// </summary>
    private void Update()
    {
        int count = _tweens.Count;
        for (int i = 0; i < count; i++)
        {
            if (_tweens[i].state == GoTweenState.Running)
            {
                _tweens[i].Advance(Time.deltaTime);
            }
        }
        _tweens.RemoveAll(tween => tween.state == GoTweenState.Complete || tween.state == GoTweenState.Destroyed);
    }
}
