/// <summary>
/// Shows the hero chosen in newGameChosenHeroUnit, with the button that confirms the choice.
/// </summary>
public class HeroIntroDialog : UndeadInvasionDialog {
    /// <summary>
    /// Indexed by the hero's unit id less Units.HERO_WARLORD. Each hero's portrait element is its
    /// name in lower case followed by "_portrait".
    /// </summary>
    protected static string[] HERO_NAMES = { "Warlord", "Shieldmaiden", "Chaplain", "Queen", "Outlaw" };

    public HeroIntroDialog() {
        string heroName = HERO_NAMES[UndeadInvasionBehaviour.INSTANCE.newGameChosenHeroUnit - Units.HERO_WARLORD];
        LoadContent("<pagelet name=\"title\" classname=\"HeadingPagelet\" label=\"" + heroName + "\"></pagelet>"
                + "<img src=\"" + heroName.ToLower() + "_portrait\" width=\"35%\" style=\"centre\"></img>"
                + "<pagelet name=\"choose\" classname=\"ChooseHeroButtonPagelet\"></pagelet>");
    }
}
