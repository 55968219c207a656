// Stand-in for Futile, the 2D framework: a bitmap font. Nothing is drawn.
using UnityEngine;

/// <summary>
/// The font's art and metrics are missing, so every letter has one fixed advance and every line
/// one fixed height, sized for a 96-point font.
/// </summary>
public class FFont
{
	public const float ADVANCE = 24;
	public const float LINE_HEIGHT = 48;

	public float lineHeight = LINE_HEIGHT;
	public float offsetX;
	public float offsetY;

	public FFont(float offsetX, float offsetY)
	{
		this.offsetX = offsetX;
		this.offsetY = offsetY;
	}

	/// <summary>
	/// Lays out the text's lines (split on "\n") left-aligned, the first line's top at y = 0 and
	/// each next line below it.
	/// </summary>
	public FLetterQuadLine[] GetQuadInfoForText(string text)
	{
		string[] lineTexts = text.Split('\n');
		FLetterQuadLine[] lines = new FLetterQuadLine[lineTexts.Length];
		for (int i = 0; i < lineTexts.Length; i++)
		{
			float bottom = -(i + 1) * lineHeight;
			lines[i].letterCount = lineTexts[i].Length;
			lines[i].bounds = new Rect(0, bottom, lineTexts[i].Length * ADVANCE, lineHeight);
			lines[i].quads = new FLetterQuad[lineTexts[i].Length];
			for (int j = 0; j < lineTexts[i].Length; j++)
			{
				lines[i].quads[j] = new FLetterQuad();
				lines[i].quads[j].rect = new Rect(j * ADVANCE + offsetX, bottom + offsetY, ADVANCE, lineHeight);
			}
		}
		return lines;
	}
}
