/// <summary>
/// A yes/no alert for wiping one save slot. Its message shows the slot number with the stored
/// hero's name and reputation title. Yes clears that slot and persists it, drops the in-memory
/// current game if it is the same slot, and then returns to the new/load game screen. No changes
/// nothing here.
/// </summary>
public class ConfirmDeleteAlert : UndeadInvasionAlert {
    protected int _saveGameIndex;

    public ConfirmDeleteAlert(int saveGameIndex) : base("Delete Save Game Slot") {
        _saveGameIndex = saveGameIndex;
        CreateAndAddChildren();
    }

    // As per superclass.
    protected override void CreateAndAddMessage() {
        SaveGame save = Preferences.GetSaveGame(_saveGameIndex);
        
        string slotMessage = "Are you sure you want to delete\n"
                + "the contents of save game slot "
                + (_saveGameIndex + 1)
                + "\n";
        slotMessage = slotMessage
                + "(" + save.heroName + " \"the " + save.reputationLevelName + "\")?";
        FLabel slotLabel = UIConstants.SmallLabel(slotMessage);
        slotLabel.color = _style.color;
        AddChild(slotLabel);
    }

    // As per superclass.
    public override void DoYes() {
        SaveGame save = Preferences.GetSaveGame(_saveGameIndex);
        save.Clear();
        Preferences.WriteAndCommitSaveGame(_saveGameIndex);
        if (UndeadInvasionBehaviour.INSTANCE.saveGameIndex
                == _saveGameIndex) {
            UndeadInvasionBehaviour.INSTANCE.saveGame = null;
        }
        UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.NEW_LOAD_GAME);
    }

    public override void DoNo() {
        // Empty.
    }
}
