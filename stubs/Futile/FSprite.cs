// Stand-in for Futile, the 2D framework: a node showing one atlas element. Nothing is drawn.
using UnityEngine;

/// <summary>
/// Shows an atlas element, centred on its anchor point (anchorX/anchorY, 0.5 by default).
/// </summary>
public class FSprite : FFacetNode
{
	public FAtlasElement element;
	public float anchorX = 0.5f;
	public float anchorY = 0.5f;

	public FSprite(string elementName)
	{
		SetElementByName(elementName);
	}

	public void SetElementByName(string elementName)
	{
		element = Futile.atlasManager.GetElementWithName(elementName);
	}

	public float width
	{
		get { return scaleX * element.sourceSize.x; }
		set { scaleX = value / element.sourceSize.x; }
	}

	public float height
	{
		get { return scaleY * element.sourceSize.y; }
		set { scaleY = value / element.sourceSize.y; }
	}

	/// <summary>
	/// The element's rectangle in local coordinates, placed so that the anchor point is at (0, 0).
	/// </summary>
	public Rect localRect
	{
		get
		{
			return new Rect(-anchorX * element.sourceSize.x, -anchorY * element.sourceSize.y,
				element.sourceSize.x, element.sourceSize.y);
		}
	}

	/// <summary>
	/// The elements are not trimmed, so the texture covers the whole local rectangle.
	/// </summary>
	public Rect textureRect
	{
		get { return localRect; }
	}
}
