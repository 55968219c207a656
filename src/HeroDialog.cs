/// <summary>
/// Shows the loaded save's hero: name, rank and reputation, with the button to the abilities
/// screen.
/// </summary>
public class HeroDialog : UndeadInvasionDialog {
    /// <summary>
    /// Indexed by SaveGame.hero, as on the save game slots.
    /// </summary>
    protected static string[] HERO_PORTRAITS = { "warlord_portrait", "shieldmaiden_portrait", "chaplain_portrait", "outlaw_portrait" };

    public HeroDialog() {
        SaveGame saveGame = UndeadInvasionBehaviour.INSTANCE.saveGame;
        LoadContent("<pagelet name=\"title\" classname=\"HeadingPagelet\" label=\"" + saveGame.heroName.Replace(" ", "_") + "\"></pagelet>"
                + "<img src=\"" + HERO_PORTRAITS[saveGame.hero] + "\" width=\"25%\" style=\"top_left\"></img>"
                + "<p>Rank: " + saveGame.reputationLevelName + "</p>"
                + "<p>Reputation: " + saveGame.reputation + "</p>"
                + "<cr><pagelet name=\"abilities\" classname=\"AbilitiesScreenButtonPagelet\"></pagelet>");
    }
}
