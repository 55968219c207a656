/// <summary>
/// A 180-by-34 heading label for dialog markup. Its text comes from a "label" config parameter with
/// underscores turned into spaces. The label is created only when Start runs, in the heading colour
/// and at 0.8 of the style's default label scale.
/// </summary>
public class HeadingPagelet : FContainerPagelet {
    protected string _labelText;
    protected FLabel _label;

    /// <summary>
    /// Shared by all instances and built once from the dialog style with only its colour replaced.
    /// </summary>
    protected static Style HEADING_STYLE;

    static HeadingPagelet() {
        HEADING_STYLE = new Style(UIConstants.DIALOG_AND_ALERT_STYLE);
        HEADING_STYLE.color = UIConstants.BROWSER_HEADING_COLOR;
    }

    public HeadingPagelet() : base(HEADING_STYLE) {
        _labelText = string.Empty;
    }

    // As per superclass.
    public override void SetConfigParameter(string paramName, string paramValue) {
        base.SetConfigParameter(paramName, paramValue);
        // This must run before Start, because the label is built from _labelText at that point.
        if ("label".Equals(paramName)) {
            _labelText = paramValue.Replace("_", " ");
        }
    }

    public override float GetWidth() {
        return 180;
    }

    public override float GetHeight() {
        return 34;
    }

    public override void Start() {
        CreateAndAddChildren();
    }

    public override void Stop() {
        // Empty.
    }

    protected virtual void CreateAndAddChildren() {
        _label = UIConstants.LargeLabel(_labelText);
        _label.color = _style.color;
        _label.scale = _style.defaultLabelScale * 0.8f;
        AddChild(_label);
    }

    // As per superclass. But no maximized state. So don't want to risk
    // accidentally implementing maximize state that will break this component.
    public override void SetMaximized(bool maximized) {
        _maximized = false;
    }
}
