// Stand-in for the GoKit tween library: GoTweenChain, tweens played one after another.
using System.Collections.Generic;

public class GoTweenChain : AbstractGoTween
{
    protected List<AbstractGoTween> _tweens = new List<AbstractGoTween>();
    protected int _currentIndex;
    /// <summary>
    /// The chain's elapsed time at which the current tween began.
    /// </summary>
    protected float _currentStart;

    public GoTweenChain append(AbstractGoTween tween)
    {
        _tweens.Add(tween);
        _totalDuration += tween.totalDuration;
        return this;
    }

    protected override void Apply(float elapsed)
    {
        while (_currentIndex < _tweens.Count)
        {
            AbstractGoTween tween = _tweens[_currentIndex];
            tween.SetElapsed(elapsed - _currentStart);
            if (tween.state != GoTweenState.Complete)
            {
                return;
            }
            _currentStart += tween.totalDuration;
            _currentIndex++;
        }
    }
}
