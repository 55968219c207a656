/// <summary>
/// A 180x30 tick box with its "label" parameter beside the tick. A tap flips it, and the tick
/// shows while it is ticked.
/// </summary>
public class CheckboxPagelet : FContainerPagelet {
    /// <summary>
    /// Read when the children are built, so the tick starts hidden unless SetTicked ran before
    /// Start.
    /// </summary>
    protected bool _isTicked;
    /// <summary>
    /// Stays empty, and so shows no text, unless a "label" parameter arrives.
    /// </summary>
    protected string _labelText;
    protected FSprite _tickSprite;

    public CheckboxPagelet(Style style) : base(style) {
        _labelText = string.Empty;
    }

    // As per superclass.
    public override void SetConfigParameter(string paramName, string paramValue) {
        // The base class still gets every parameter, this one included.
        base.SetConfigParameter(paramName, paramValue);
        if ("label".Equals(paramName)) {
            // Underscores stand for spaces, so a label of "Play_music" shows as "Play music".
            _labelText = paramValue.Replace("_", " ");
        }
    }

    public override float GetWidth() {
        return 180;
    }

    public override float GetHeight() {
        return 30;
    }

    /// <summary>
    /// The children are built only here, after the browser has passed every config parameter, so
    /// the label text is already known.
    /// </summary>
    public override void Start() {
        CreateAndAddChildren();
    }

    protected virtual void CreateAndAddChildren() {
        Button button = new ChangeColorButton(_style.buttonBackgroundElementName,
                _style.backgroundColor,
                _style.backgroundPressedColor);
        // A release inside the button flips the tick, and a touch that slides off before it ends
        // leaves it unchanged.
        button.SignalRelease += HandleButtonSignalRelease;
        AddChild(button);

        _tickSprite = new FSprite(_style.tickElementName);
        // The tick sits 20 left of the label's start, and because anchorX is 0 the label grows
        // rightwards from -50.
        _tickSprite.x = -70;
        _tickSprite.color = _style.color;
        _tickSprite.isVisible = _isTicked;
        AddChild(_tickSprite);

        FLabel label = UIConstants.LargeLabel(_labelText);
        label.anchorX = 0;
        label.x = -50;
        label.color = _style.color;
        label.scale = _style.defaultLabelScale * 0.4f;
        AddChild(label);
    }

    /// <summary>
    /// Keeps the stored state and the tick's visibility in step, whether a tap or other code
    /// changes it.
    /// </summary>
    public virtual void SetTicked(bool isTicked) {
        _isTicked = isTicked;
        _tickSprite.isVisible = isTicked;
    }

    protected void HandleButtonSignalRelease(Button button) {
        SetTicked(!_isTicked);
    }
}
