using System.Collections.Generic;

/// <summary>
/// A sequence of element names, each shown for its own number of seconds.
/// </summary>
public class FSpriteAnimation
{
	protected List<string> _elementNameList = new List<string>();
	protected List<float> _durationList = new List<float>();
	protected float _totalDuration;

	public void AddFrame(string elementName, float duration)
	{
		_elementNameList.Add(elementName);
		_durationList.Add(duration);
		_totalDuration += duration;
	}

	public int GetFrameCount()
	{
		return _elementNameList.Count;
	}

	public string GetFrameElementName(int index)
	{
		return _elementNameList[index];
	}

	public float GetFrameDuration(int index)
	{
		return _durationList[index];
	}

	public float totalDuration
	{
		get { return _totalDuration; }
	}
}
