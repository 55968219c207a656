/// <summary>
/// A large letter (the "letter" parameter) over a background sprite (the "bg" parameter), the size
/// of that sprite.
/// </summary>
public class IlluminatedLetterPagelet : FContainerPagelet {
    protected string _letter;
    protected FSprite _background;

    public IlluminatedLetterPagelet() : base(UIConstants.DIALOG_AND_ALERT_STYLE) {
        _letter = string.Empty;
    }

    // As per superclass.
    public override void SetConfigParameter(string paramName, string paramValue) {
        base.SetConfigParameter(paramName, paramValue);
        if ("letter".Equals(paramName)) {
            _letter = paramValue;
        }
        else if ("bg".Equals(paramName)) {
            _background = new FSprite(paramValue);
            AddChild(_background);
        }
    }

    public override float GetWidth() {
        return _background.width;
    }

    public override float GetHeight() {
        return _background.height;
    }

    public override void Start() {
        AddChild(UIConstants.LargeLabel(_letter));
    }
}
