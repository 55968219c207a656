/// <summary>
/// Chooses the random battle's environment: the button steps through SaveGame's environment names,
/// and yes stores the one shown in the loaded save.
/// </summary>
public class RandomLevelEnvironmentAlert : UndeadInvasionAlert {
    protected int _environment;
    protected FLabel _environmentLabel;

    public RandomLevelEnvironmentAlert() : base("Environment") {
        _environment = UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelEnvironment;
        CreateAndAddChildren();
    }

    // As per superclass.
    protected override void CreateAndAddMessage() {
        Button button = new ChangeElementButton("button_square_3_small", "button_square_3_small_pressed");
        button.SignalRelease += HandleEnvironmentButtonSignalRelease;
        AddChild(button);

        _environmentLabel = UIConstants.MediumLabel(SaveGame.LEVEL_ENVIRONMENT_NAMES[_environment]);
        AddChild(_environmentLabel);
    }

    protected void HandleEnvironmentButtonSignalRelease(Button button) {
        _environment = (_environment + 1) % SaveGame.LEVEL_ENVIRONMENT_NAMES.Length;
        _environmentLabel.text = SaveGame.LEVEL_ENVIRONMENT_NAMES[_environment];
    }

    /// <summary>
    /// Showing the screen that is already shown refreshes it, so it shows the new environment.
    /// </summary>
    public override void DoYes() {
        UndeadInvasionBehaviour.INSTANCE.saveGame.randomLevelEnvironment = _environment;
        Preferences.WriteAndCommitSaveGame(UndeadInvasionBehaviour.INSTANCE.saveGameIndex);
        UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.SELECT_RANDOM_LEVEL);
    }

    public override void DoNo() {
        // Empty.
    }
}
