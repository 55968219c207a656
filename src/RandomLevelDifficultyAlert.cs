/// <summary>
/// Chooses the random battle's difficulty: the button steps through SaveGame's difficulty names,
/// and yes stores the one shown in the loaded save.
/// </summary>
public class RandomLevelDifficultyAlert : UndeadInvasionAlert {
    protected int _difficulty;
    protected FLabel _difficultyLabel;

    public RandomLevelDifficultyAlert() : base("Difficulty") {
        _difficulty = UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelDifficulty;
        CreateAndAddChildren();
    }

    // As per superclass.
    protected override void CreateAndAddMessage() {
        Button button = new ChangeElementButton("button_square_3_small", "button_square_3_small_pressed");
        button.SignalRelease += HandleDifficultyButtonSignalRelease;
        AddChild(button);

        _difficultyLabel = UIConstants.MediumLabel(SaveGame.LEVEL_DIFFICULTY_NAMES[_difficulty]);
        AddChild(_difficultyLabel);
    }

    protected void HandleDifficultyButtonSignalRelease(Button button) {
        _difficulty = (_difficulty + 1) % SaveGame.LEVEL_DIFFICULTY_NAMES.Length;
        _difficultyLabel.text = SaveGame.LEVEL_DIFFICULTY_NAMES[_difficulty];
    }

    /// <summary>
    /// Showing the screen that is already shown refreshes it, so it shows the new difficulty.
    /// </summary>
    public override void DoYes() {
        UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelDifficulty = _difficulty;
        Preferences.WriteAndCommitSaveGame(UndeadInvasionBehaviour.INSTANCE.saveGameIndex);
        UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.SELECT_RANDOM_LEVEL);
    }

    public override void DoNo() {
        // Empty.
    }
}
