/// <summary>
/// A text button that quits the application.
/// </summary>
public class ExitGameButtonPagelet : FContainerPagelet {
    public ExitGameButtonPagelet() : base(UIConstants.DIALOG_AND_ALERT_STYLE) {
        // Empty.
    }

    public override float GetWidth() {
        return 180;
    }

    public override float GetHeight() {
        return 30;
    }

    public override void Start() {
        CreateAndAddChildren();
    }

    public override void Stop() {
        // Empty.
    }

    protected void CreateAndAddChildren() {
        Button button = new ChangeColorButton(_style.buttonBackgroundElementName,
                _style.backgroundColor,
                _style.backgroundPressedColor);
        button.SignalRelease += HandleButtonSignalRelease;
        AddChild(button);

        FLabel label = UIConstants.LargeLabel("Exit Game");
        label.color = _style.color;
        label.scale = _style.defaultLabelScale * 0.4f;
        AddChild(label);
    }

    protected void HandleButtonSignalRelease(Button button) {
        // Unity ignores Application.Quit in the editor and on some platforms, so there the button
        // appears to do nothing.
        UnityEngine.Application.Quit();
    }

    // As per superclass. But no maximized state. So don't want to risk
    // accidentally implementing maximize state that will break this component.
    public override void SetMaximized(bool maximized) {
        _maximized = false;
    }
}
