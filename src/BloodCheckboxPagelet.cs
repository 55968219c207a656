/// <summary>
/// A checkbox tied to the show-blood preference: it starts ticked from the stored value, writes
/// every tick change back through Preferences, and draws a smaller tick.
/// </summary>
public class BloodCheckboxPagelet : CheckboxPagelet {
    public BloodCheckboxPagelet() : base(UIConstants.DIALOG_AND_ALERT_STYLE) {
        _isTicked = Preferences.IsShowingBlood();
    }

    public override void SetTicked(bool isTicked) {
        base.SetTicked(isTicked);
        Preferences.SetShowingBlood(isTicked);
    }

    protected override void CreateAndAddChildren() {
        base.CreateAndAddChildren();
        _tickSprite.scale = 0.4f;
    }
}
