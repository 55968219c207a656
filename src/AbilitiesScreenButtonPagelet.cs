/// <summary>
/// A 64-by-64 star button that shows the current save game's action point count on top of it. When
/// released, it closes any open dialog and switches to the abilities screen. Its children are built
/// only when Start runs, so the count is read once at that time and does not follow later changes.
/// </summary>
public class AbilitiesScreenButtonPagelet : FContainerPagelet {
    public AbilitiesScreenButtonPagelet() : base(UIConstants.DIALOG_AND_ALERT_STYLE) {
        // Empty.
    }

    public override float GetWidth() {
        return 64;
    }

    public override float GetHeight() {
        return 64;
    }

    public override void Start() {
        CreateAndAddChildren();
    }

    public override void Stop() {
        // Empty.
    }

    protected virtual void CreateAndAddChildren() {
        Button button = new ChangeElementButton("star", "star_pressed");
        button.SignalRelease += HandleButtonSignalRelease;
        AddChild(button);

        // A current save game must exist when Start runs. The label copies the button's position
        // so the number is drawn over the star.
        FLabel actionPointsAvailableLabel = UIConstants.LargeLabel(UndeadInvasionBehaviour.INSTANCE.saveGame.actionPoints.ToString());
        actionPointsAvailableLabel.x = button.x;
        actionPointsAvailableLabel.y = button.y;
        AddChild(actionPointsAvailableLabel);
    }

    // As per superclass. But no maximized state. So don't want to risk
    // accidentally implementing maximize state that will break this component.
    public override void SetMaximized(bool maximized) {
        _maximized = false;
    }

    protected void HandleButtonSignalRelease(Button button) {
        UndeadInvasionBehaviour.INSTANCE.ShowDialog(null);
        UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.ABILITIES);
    }
}
