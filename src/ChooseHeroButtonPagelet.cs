/*
 * A fancy button with a green tick that confirms the hero picked for a new game. On release it
 * closes the dialog. If the chosen hero unit is one of the four handled heroes, it loads the save
 * slot at chooseHeroSaveGameIndex, initialises it for that hero and makes it the current game. It
 * then shows the home screen with a toast naming the hero and writes the slot to storage. The
 * chosen unit and the slot index must already be set on the shared behaviour before the button is
 * pressed.
 */
using UnityEngine;

public class ChooseHeroButtonPagelet : FContainerPagelet {
    public ChooseHeroButtonPagelet() : base(UIConstants.DIALOG_AND_ALERT_STYLE) {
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
        button.SignalRelease += HandleChooseButtonSignalRelease;
        AddChild(button);

        FSprite tickSprite = new FSprite("tick");
        tickSprite.y = -5;
        tickSprite.color = Color.green;
        AddChild(tickSprite);
    }

    // As per superclass. But no maximized state. So don't want to risk
    // accidentally implementing maximize state that will break this component.
    public override void SetMaximized(bool maximized) {
        _maximized = false;
    }

    protected void HandleChooseButtonSignalRelease(Button button) {
        UndeadInvasionBehaviour.INSTANCE.ShowDialog(null);
        // Every branch follows the same order: load the slot, Init it with the matching SaveGame
        // hero constant, point saveGameIndex at it, then show home, toast and persist. Init runs
        // before the write, so the newly initialised hero is what gets committed. A unit value
        // matching none of the four branches leaves all save data untouched and only reaches the
        // final home-screen call.
        if (UndeadInvasionBehaviour.INSTANCE.newGameChosenHeroUnit
                == Units.HERO_WARLORD) {
            // saveGame is assigned before Init, so the toast below reads heroName from the newly
            // initialised hero.
            UndeadInvasionBehaviour.INSTANCE.saveGame =
                    Preferences.GetSaveGame(
                        UndeadInvasionBehaviour
                        .INSTANCE.chooseHeroSaveGameIndex);
            UndeadInvasionBehaviour.INSTANCE.saveGame.Init(SaveGame.HERO_WARLORD);
            // saveGameIndex is copied from chooseHeroSaveGameIndex so that code which compares
            // against the current slot, such as ConfirmDeleteAlert, sees this slot as the live
            // game.
            UndeadInvasionBehaviour.INSTANCE.saveGameIndex =
                UndeadInvasionBehaviour.INSTANCE.chooseHeroSaveGameIndex;
            UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
            UndeadInvasionBehaviour.INSTANCE.ShowToast(UndeadInvasionBehaviour.INSTANCE.saveGame.heroName + " stands ready!");
            Preferences.WriteAndCommitSaveGame(
                UndeadInvasionBehaviour.INSTANCE.chooseHeroSaveGameIndex);
        }
        else if (UndeadInvasionBehaviour.INSTANCE.newGameChosenHeroUnit
                == Units.HERO_SHIELDMAIDEN) {
            UndeadInvasionBehaviour.INSTANCE.saveGame =
                    Preferences.GetSaveGame(
                        UndeadInvasionBehaviour
                        .INSTANCE.chooseHeroSaveGameIndex);
            UndeadInvasionBehaviour.INSTANCE.saveGame.Init(SaveGame.HERO_SHIELDMAIDEN);
            UndeadInvasionBehaviour.INSTANCE.saveGameIndex =
                UndeadInvasionBehaviour.INSTANCE.chooseHeroSaveGameIndex;
            UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
            UndeadInvasionBehaviour.INSTANCE.ShowToast(UndeadInvasionBehaviour.INSTANCE.saveGame.heroName + " stands ready!");
            Preferences.WriteAndCommitSaveGame(
                UndeadInvasionBehaviour.INSTANCE.chooseHeroSaveGameIndex);
        }
        else if (UndeadInvasionBehaviour.INSTANCE.newGameChosenHeroUnit
                == Units.HERO_CHAPLAIN) {
            UndeadInvasionBehaviour.INSTANCE.saveGame =
                    Preferences.GetSaveGame(
                        UndeadInvasionBehaviour
                        .INSTANCE.chooseHeroSaveGameIndex);
            UndeadInvasionBehaviour.INSTANCE.saveGame.Init(SaveGame.HERO_CHAPLAIN);
            UndeadInvasionBehaviour.INSTANCE.saveGameIndex =
                UndeadInvasionBehaviour.INSTANCE.chooseHeroSaveGameIndex;
            UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
            UndeadInvasionBehaviour.INSTANCE.ShowToast(UndeadInvasionBehaviour.INSTANCE.saveGame.heroName + " stands ready!");
            Preferences.WriteAndCommitSaveGame(
                UndeadInvasionBehaviour.INSTANCE.chooseHeroSaveGameIndex);
        }
        else if (UndeadInvasionBehaviour.INSTANCE.newGameChosenHeroUnit
                == Units.HERO_OUTLAW) {
            UndeadInvasionBehaviour.INSTANCE.saveGame =
                    Preferences.GetSaveGame(
                        UndeadInvasionBehaviour
                        .INSTANCE.chooseHeroSaveGameIndex);
            UndeadInvasionBehaviour.INSTANCE.saveGame.Init(SaveGame.HERO_OUTLAW);
            UndeadInvasionBehaviour.INSTANCE.saveGameIndex =
                UndeadInvasionBehaviour.INSTANCE.chooseHeroSaveGameIndex;
            UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
            UndeadInvasionBehaviour.INSTANCE.ShowToast(UndeadInvasionBehaviour.INSTANCE.saveGame.heroName + " stands ready!");
            Preferences.WriteAndCommitSaveGame(
                UndeadInvasionBehaviour.INSTANCE.chooseHeroSaveGameIndex);
        }
        // This runs after whichever branch was taken, so the home screen is shown even when the
        // chosen unit matched none of the heroes.
        UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
    }
}
