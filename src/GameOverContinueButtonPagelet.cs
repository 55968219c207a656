using UnityEngine;

/// <summary>
/// The green-tick continue button at the foot of the game-over dialog.
/// </summary>
public class GameOverContinueButtonPagelet : FContainerPagelet {
    public GameOverContinueButtonPagelet() : base(UIConstants.DIALOG_AND_ALERT_STYLE) {
        // Empty.
    }

    public override float GetWidth() {
        return 180;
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
        Button button = new ChangeElementButton("button_fancy", "button_fancy_pressed");
        button.SignalRelease += HandleButtonSignalRelease;
        AddChild(button);

        // The little green tick that appears on top of the continue button in the 
        // game-over dialog.
        FSprite tickSprite = new FSprite("tick");
        tickSprite.color = Color.green;
        tickSprite.scale = 0.8f;
        AddChild(tickSprite);
    }

    // As per superclass. But no maximized state. So don't want to risk
    // accidentally implementing maximize state that will break this component.
    public override void SetMaximized(bool maximized) {
        _maximized = false;
    }

    protected void HandleButtonSignalRelease(Button button) {
        UndeadInvasionBehaviour.INSTANCE.ShowDialog(null);  
        // The interstitial is skipped when reputation has just improved. This matches the dialog's
        // close button, and the two must stay in step.
        if (!UndeadInvasionBehaviour.INSTANCE.isPlayerReputationEnhanced) {
            UndeadInvasionBehaviour.INSTANCE.ShowInterstitial();
        } 
        UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME); 
    }
}
