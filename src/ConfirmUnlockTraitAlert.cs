/// <summary>
/// A yes/no alert asking whether to unlock a named trait. It makes no change itself; it reports the
/// answer back to the TraitsScreen that opened it, calling UnlockTraitConfirmed on Yes and
/// UnlockTraitCancelled on No.
/// </summary>
public class ConfirmUnlockTraitAlert : UndeadInvasionAlert {
    protected Trait _trait;
    protected TraitsScreen _screen;

    public ConfirmUnlockTraitAlert(Trait trait, TraitsScreen screen) : base("Unlock Trait") {
        _trait = trait;
        _screen = screen;
        CreateAndAddChildren();
    }

    // As per superclass.
    protected override void CreateAndAddMessage() {
        string slotMessage = "Are you sure you want to unlock\n"
                + "the trait \"" + _trait.name + "\"?";
        FLabel slotLabel = UIConstants.SmallLabel(slotMessage);
        slotLabel.color = _style.color;
        AddChild(slotLabel);
    }

    // As per superclass.
    public override void DoYes() {
        _screen.UnlockTraitConfirmed();
    }

    public override void DoNo() {
        _screen.UnlockTraitCancelled();
    }
}
