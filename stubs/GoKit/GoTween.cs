// Stand-in for the GoKit tween library: GoTween, which sets float or Color properties or fields of
// its target by reflection. The start values are taken when the delay is over; each iteration goes
// from the start to the end, or back again on the odd ones when ping-ponging.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class GoTween : AbstractGoTween
{
    private const BindingFlags MEMBER_FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    protected object _target;
    protected float _duration;
    protected float _delay;
    protected GoEaseType _easeType;
    protected int _iterations;
    protected GoLoopType _loopType;
    internal List<GoTweenConfig.Property> _properties;
    protected MemberInfo[] _members;
    protected object[] _startValues;
    protected object[] _endValues;

    public GoTween(object target, float duration, GoTweenConfig config)
    {
        _target = target;
        _duration = duration;
        _delay = config.delay;
        _easeType = config.easeType;
        _iterations = config.iterations;
        _loopType = config.loopType;
        _onComplete = config.onCompleteHandler;
        _properties = new List<GoTweenConfig.Property>(config.properties);
        _totalDuration = _iterations < 0 ? float.PositiveInfinity : _delay + duration * _iterations;
    }

    protected override void Apply(float elapsed)
    {
        if (elapsed < _delay)
        {
            return;
        }
        if (_members == null)
        {
            TakeStartValues();
        }

        float time = elapsed - _delay;
        int iteration;
        float progress;
        if (float.IsPositiveInfinity(time) || (_iterations >= 0 && time >= _duration * _iterations))
        {
            iteration = Math.Max(_iterations, 1) - 1;
            progress = 1;
        }
        else
        {
            iteration = (int)(time / _duration);
            progress = time / _duration - iteration;
        }
        if (_loopType == GoLoopType.PingPong && iteration % 2 == 1)
        {
            progress = 1 - progress;
        }
        progress = Ease(progress);

        for (int i = 0; i < _members.Length; i++)
        {
            object value;
            if (_startValues[i] is Color)
            {
                Color start = (Color)_startValues[i];
                value = start + ((Color)_endValues[i] - start) * progress;
            }
            else
            {
                float start = (float)_startValues[i];
                value = start + ((float)_endValues[i] - start) * progress;
            }
            if (_members[i] is PropertyInfo)
            {
                ((PropertyInfo)_members[i]).SetValue(_target, value);
            }
            else
            {
                ((FieldInfo)_members[i]).SetValue(_target, value);
            }
        }
    }

    protected void TakeStartValues()
    {
        Type type = _target.GetType();
        _members = new MemberInfo[_properties.Count];
        _startValues = new object[_properties.Count];
        _endValues = new object[_properties.Count];
        for (int i = 0; i < _properties.Count; i++)
        {
            GoTweenConfig.Property property = _properties[i];
            PropertyInfo propertyInfo = type.GetProperty(property.name, MEMBER_FLAGS);
            _members[i] = (MemberInfo)propertyInfo ?? type.GetField(property.name, MEMBER_FLAGS);
            _startValues[i] = propertyInfo != null ? propertyInfo.GetValue(_target) : ((FieldInfo)_members[i]).GetValue(_target);
            _endValues[i] = property.end;
            if (property.isRelative)
            {
                _endValues[i] = (float)_startValues[i] + (float)property.end;
            }
        }
    }

    protected float Ease(float t)
    {
        switch (_easeType)
        {
            case GoEaseType.QuadIn:
                return t * t;
            case GoEaseType.QuadOut:
                return t * (2 - t);
            case GoEaseType.CubicOut:
                return (t - 1) * (t - 1) * (t - 1) + 1;
            // In this stub any other ease type runs linearly, whereas GoKit itself applies the
            // named easing curve.
            default:
                return t;
        }
    }
}
