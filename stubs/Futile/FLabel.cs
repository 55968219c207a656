// Stand-in for Futile, the 2D framework: a node showing text in a bitmap font. Nothing is drawn.
using UnityEngine;

/// <summary>
/// Shows text, one line per "\n", laid out with its font's metrics: the text block is placed so
/// that its anchor point (anchorX/anchorY, 0.5 by default) is at (0, 0), and each line is centred
/// in the block.
/// </summary>
public class FLabel : FFacetNode
{
	protected FFont _font;
	protected string _text;
	protected float _anchorX = 0.5f;
	protected float _anchorY = 0.5f;
	protected FLetterQuadLine[] _letterQuadLines;
	protected Rect _textRect;

	public FLabel(string fontName, string text)
	{
		_font = Futile.atlasManager.GetFontWithName(fontName);
		this.text = text;
	}

	public string text
	{
		get { return _text; }
		set { _text = value; CreateTextQuads(); }
	}

	public float anchorX
	{
		get { return _anchorX; }
		set { _anchorX = value; CreateTextQuads(); }
	}

	public float anchorY
	{
		get { return _anchorY; }
		set { _anchorY = value; CreateTextQuads(); }
	}

	/// <summary>
	/// The rectangle the text covers in local coordinates, before the node's scale.
	/// </summary>
	public Rect textRect
	{
		get { return _textRect; }
	}

	public void UpdateText(string text)
	{
		this.text = text;
	}

	protected void CreateTextQuads()
	{
		_letterQuadLines = _font.GetQuadInfoForText(_text);
		float width = 0;
		foreach (FLetterQuadLine line in _letterQuadLines)
		{
			width = Mathf.Max(width, line.bounds.width);
		}
		float height = _letterQuadLines.Length * _font.lineHeight;
		_textRect = new Rect(-_anchorX * width, -_anchorY * height, width, height);

		for (int i = 0; i < _letterQuadLines.Length; i++)
		{
			float spareWidth = width - _letterQuadLines[i].bounds.width;
			float offsetX = _textRect.x + spareWidth / 2;
			// The font puts the first line's top at 0; the block's top is at _textRect.y + height.
			float offsetY = _textRect.y + height;
			_letterQuadLines[i].bounds.x += offsetX;
			_letterQuadLines[i].bounds.y += offsetY;
			foreach (FLetterQuad quad in _letterQuadLines[i].quads)
			{
				quad.rect.x += offsetX;
				quad.rect.y += offsetY;
			}
		}
	}
}
