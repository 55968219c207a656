// Stand-in for Futile, the 2D framework: the loaded atlases and fonts. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The atlas art is missing, so every element name resolves to a blank placeholder element of
/// PLACEHOLDER_SIZE points, made the first time it is asked for; fonts are placeholders too.
/// </summary>
public class FAtlasManager
{
	public const float PLACEHOLDER_SIZE = 32;

	protected Dictionary<string, FAtlasElement> _elementsByName = new Dictionary<string, FAtlasElement>();
	protected Dictionary<string, FFont> _fontsByName = new Dictionary<string, FFont>();

	/// <summary>
	/// There is no atlas art to read: the elements are made as they are asked for.
	/// </summary>
	public void LoadAtlas(string atlasPath)
	{
	}

	public void LoadFont(string name, string elementName, string configPath, float offsetX, float offsetY)
	{
		_fontsByName[name] = new FFont(offsetX, offsetY);
	}

	public FAtlasElement GetElementWithName(string elementName)
	{
		FAtlasElement element;
		if (!_elementsByName.TryGetValue(elementName, out element))
		{
			element = new FAtlasElement();
			element.name = elementName;
			element.sourceSize = new Vector2(PLACEHOLDER_SIZE, PLACEHOLDER_SIZE);
			_elementsByName[elementName] = element;
		}
		return element;
	}

	/// <summary>
	/// Throws KeyNotFoundException for a font that LoadFont has not loaded.
	/// </summary>
	public FFont GetFontWithName(string fontName)
	{
		return _fontsByName[fontName];
	}
}
