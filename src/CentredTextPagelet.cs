/// <summary>
/// A fixed-size 180x20 pagelet showing one line of text taken from its "label" parameter.
/// </summary>
public class CentredTextPagelet : FContainerPagelet {
    protected string _labelText;
    protected FLabel _label;

    public CentredTextPagelet() : base(UIConstants.DIALOG_AND_ALERT_STYLE) {
        _labelText = string.Empty;
    }

    // As per superclass.
    public override void SetConfigParameter(string paramName, string paramValue) {
        base.SetConfigParameter(paramName, paramValue);
        if ("label".Equals(paramName)) {
            // Underscores become spaces because markup labels use them in place of spaces, as in
            // "New_Best_Time!".
            _labelText = paramValue.Replace("_", " ");
        }
    }

    public override float GetWidth() {
        return 180;
    }

    public override float GetHeight() {
        return 20;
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
        // The label is drawn at 70% of the style's default scale.
        _label.scale = _style.defaultLabelScale * 0.7f;
        AddChild(_label);
    }

    // As per superclass. But no maximized state. So don't want to risk
    // accidentally implementing maximize state that will break this component.
    public override void SetMaximized(bool maximized) {
        _maximized = false;
    }
}
