using UnityEngine;

/// <summary>
/// A particle drawn as a line of text.
/// </summary>
public class FLabelParticle : FutileParticle {
	protected FLabel _label;

	public FLabelParticle(string fontName, string text) {
		_label = new FLabel(fontName, text);
		_container.AddChild(_label);
	}

	public FLabel label {
		get { return _label; }
	}
}
