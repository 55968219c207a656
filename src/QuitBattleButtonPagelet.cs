/// <summary>
/// A text button that closes the pause dialog and quits the battle, which counts as a retreat.
/// </summary>
public class QuitBattleButtonPagelet : FContainerPagelet {
    public QuitBattleButtonPagelet() : base(UIConstants.DIALOG_AND_ALERT_STYLE) {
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

    protected void CreateAndAddChildren() {
        Button button = new ChangeColorButton(_style.buttonBackgroundElementName,
                _style.backgroundColor,
                _style.backgroundPressedColor);
        button.SignalRelease += HandleButtonSignalRelease;
        AddChild(button);

        FLabel label = UIConstants.LargeLabel("Quit Battle");
        label.color = _style.color;
        label.scale = _style.defaultLabelScale * 0.4f;
        AddChild(label);
    }

    /// <summary>
    /// The dialog is closed first, because the battle screen does not update while one is open.
    /// </summary>
    protected void HandleButtonSignalRelease(Button button) {
        UndeadInvasionBehaviour.INSTANCE.ShowDialog(null);
        UndeadInvasionBehaviour.INSTANCE.QuitBattle();
    }
}
