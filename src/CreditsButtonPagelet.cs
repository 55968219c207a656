/// <summary>
/// A 180-by-30 text button labelled Credits that, when released, builds a new dialog from the
/// dialogs/credits resource and shows it. The button colours and label colour come from the dialog
/// style, and the children are created only when Start runs.
/// </summary>
public class CreditsButtonPagelet : FContainerPagelet {
    public CreditsButtonPagelet() : base(UIConstants.DIALOG_AND_ALERT_STYLE) {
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

        FLabel label = UIConstants.LargeLabel("Credits");
        label.color = _style.color;
        label.scale = _style.defaultLabelScale * 0.4f;
        AddChild(label);
    }

    protected void HandleButtonSignalRelease(Button button) {
        // A fresh dialog is built on every release rather than kept, so each press loads the
        // credits content again.
        UndeadInvasionDialog dialog = new UndeadInvasionDialog();
        dialog.LoadContentFromResourcePath("dialogs/credits");
        UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
    }

    // As per superclass. But no maximized state. So don't want to risk
    // accidentally implementing maximize state that will break this component.
    public override void SetMaximized(bool maximized) {
        _maximized = false;
    }
}
