// Stand-in for the GoKit tween library: GoTweenConfig, what a tween changes and how.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoTweenConfig
{
    /// <summary>
    /// One property or field to tween: its name, its end value (a float or a Color) and whether
    /// that end is relative to the start (floats only).
    /// </summary>
    internal struct Property
    {
        public string name;
        public object end;
        public bool isRelative;
    }

    internal readonly List<Property> properties = new List<Property>();
    internal float delay;
    internal GoEaseType easeType = GoEaseType.Linear;
    internal int iterations = 1;
    internal GoLoopType loopType;
    internal Action<AbstractGoTween> onCompleteHandler;

    public GoTweenConfig floatProp(string propertyName, float endValue, bool isRelative = false)
    {
        properties.Add(new Property { name = propertyName, end = endValue, isRelative = isRelative });
        return this;
    }

    public GoTweenConfig colorProp(string propertyName, Color endValue)
    {
        properties.Add(new Property { name = propertyName, end = endValue });
        return this;
    }

    public GoTweenConfig setDelay(float seconds)
    {
        delay = seconds;
        return this;
    }

    public GoTweenConfig setEaseType(GoEaseType easeType)
    {
        this.easeType = easeType;
        return this;
    }

    /// <summary>
    /// -1 iterations repeat forever.
    /// </summary>
    public GoTweenConfig setIterations(int iterations, GoLoopType loopType = GoLoopType.RestartFromBeginning)
    {
        this.iterations = iterations;
        this.loopType = loopType;
        return this;
    }

    public GoTweenConfig onComplete(Action<AbstractGoTween> onComplete)
    {
        onCompleteHandler = onComplete;
        return this;
    }
}
