/// <summary>
/// A heading and its text only.
/// </summary>
public class NewsDialog : UndeadInvasionDialog {
    public NewsDialog() {
        LoadContent("<pagelet name=\"title\" classname=\"HeadingPagelet\" label=\"News\"></pagelet>"
                + "<p>Version " + UndeadInvasionBehaviour.VERSION + ".</p>");
    }
}
