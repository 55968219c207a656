using UnityEngine;

/// <summary>
/// A question over the dialog layer: a title, the subclass's message and a yes and a no button,
/// each of which runs its answer and then closes the alert.
/// </summary>
public abstract class UndeadInvasionAlert : FContainer {
    protected Style _style;
    protected string _title;
    protected Button _yesButton;
    protected Button _noButton;

    public UndeadInvasionAlert(string title) {
        _style = UIConstants.DIALOG_AND_ALERT_STYLE;
        _title = title;
    }

    /// <summary>
    /// Subclasses call this once their own fields are set, because their message reads them.
    /// </summary>
    protected void CreateAndAddChildren() {
        AddChild(new FSprite("alert"));

        FLabel titleLabel = UIConstants.MediumLabel(_title);
        titleLabel.color = UIConstants.BROWSER_HEADING_COLOR;
        titleLabel.y = 60;
        AddChild(titleLabel);

        CreateAndAddMessage();

        _noButton = CreateAndAddAnswerButton(-40, _style.crossElementName, Color.red);
        _noButton.SignalRelease += HandleNoButtonSignalRelease;
        _yesButton = CreateAndAddAnswerButton(40, _style.tickElementName, Color.green);
        _yesButton.SignalRelease += HandleYesButtonSignalRelease;
    }

    protected Button CreateAndAddAnswerButton(float x, string iconElementName, Color iconColor) {
        Button button = new ChangeElementButton("button_round_small", "button_round_small_pressed");
        button.x = x;
        button.y = -60;
        AddChild(button);

        FSprite icon = new FSprite(iconElementName);
        icon.x = button.x;
        icon.y = button.y;
        icon.color = iconColor;
        icon.scale = 0.4f;
        AddChild(icon);
        return button;
    }

    protected abstract void CreateAndAddMessage();

    public abstract void DoYes();

    public abstract void DoNo();

    public void Show(FContainer parent) {
        parent.AddChild(this);
    }

    public void Hide() {
        RemoveFromContainer();
    }

    protected void HandleYesButtonSignalRelease(Button button) {
        DoYes();
        UndeadInvasionBehaviour.INSTANCE.HideAlert();
    }

    protected void HandleNoButtonSignalRelease(Button button) {
        DoNo();
        UndeadInvasionBehaviour.INSTANCE.HideAlert();
    }
}
