// Stand-in for the GoKit tween library: AbstractGoTween, the base of tweens and chains. A tween
// moves through its elapsed time (delay included) and ends when that reaches its total duration.
using System;

public abstract class AbstractGoTween
{
    protected float _elapsed;
    /// <summary>
    /// PositiveInfinity for a tween that repeats forever.
    /// </summary>
    protected float _totalDuration;
    protected Action<AbstractGoTween> _onComplete;

    public GoTweenState state { get; protected set; } = GoTweenState.Paused;

    internal float totalDuration
    {
        get { return _totalDuration; }
    }

    /// <summary>
    /// Sets the target's properties as they are at that elapsed time; PositiveInfinity means the
    /// end.
    /// </summary>
    protected abstract void Apply(float elapsed);

    internal void Advance(float seconds)
    {
        SetElapsed(_elapsed + seconds);
    }

    internal void SetElapsed(float elapsed)
    {
        _elapsed = Math.Min(elapsed, _totalDuration);
        Apply(elapsed >= _totalDuration ? float.PositiveInfinity : elapsed);
        if (elapsed >= _totalDuration)
        {
            state = GoTweenState.Complete;
            _onComplete?.Invoke(this);
        }
    }

    /// <summary>
    /// Runs the tween from where it is, handing it to Go to advance.
    /// </summary>
    public void play()
    {
        state = GoTweenState.Running;
        Go.addTween(this);
    }

    /// <summary>
    /// Jumps to the end and calls onComplete; a tween that has ended stays as it is.
    /// </summary>
    public void complete()
    {
        if (state != GoTweenState.Complete && state != GoTweenState.Destroyed)
        {
            SetElapsed(float.PositiveInfinity);
        }
    }

    /// <summary>
    /// Stops the tween where it is, without calling onComplete.
    /// </summary>
    public void destroy()
    {
        state = GoTweenState.Destroyed;
    }
}
