/*
 * Builds the end-of-level dialog as a markup string and hands it to LoadContent, so its layout
 * comes from pagelets named by classname, such as HeadingPagelet, CentredTextPagelet and
 * GameOverContinueButtonPagelet. The content is chosen from flags on the shared behaviour: victory
 * or retreat, whether an action point was awarded, whether this is a new best time, and whether
 * reputation rose. The close button, restyled as a green tick, and the embedded continue button
 * end the same way: an interstitial is shown unless reputation rose, and then the home screen
 * appears.
 */
using System.Text;
using UnityEngine;

public class GameOverDialog : UndeadInvasionDialog {
    public GameOverDialog() {
        _closeButtonIcon.SetElementByName("tick");
        _closeButtonIcon.color = Color.green;
        
        // Content is built in the constructor, so the game-over flags and gameTime must be final
        // before the dialog is created.
        CreateDialogContent();
    }

    protected void CreateDialogContent() {
        StringBuilder builder = new StringBuilder();
        if (UndeadInvasionBehaviour.INSTANCE.isPlayerVictorious) {
            builder.Append(
                    "<pagelet name=\"title\" classname=\"HeadingPagelet\" label=\"Victory!\"></pagelet>");
            builder.Append("<p>");
            builder.Append(UndeadInvasionBehaviour.INSTANCE.currentLevel.winMessage);
            builder.Append("</p>");
            builder.Append("<p>Reputation earned: ");
            builder.Append(UndeadInvasionBehaviour.INSTANCE.currentLevel.reputationValue.ToString());
            builder.Append("</p>");
            if (UndeadInvasionBehaviour.INSTANCE.isActionPointAwarded) {
                builder.Append(
                        "<img src=\"star_black\"" +
                                " width=\"18%\" style=\"top_left\"></img>" +
                        "<p>New ability point awarded!</p>" +
                        "<cr>");
            }
        }
        else {
            builder.Append(
                    "<pagelet name=\"title\" classname=\"HeadingPagelet\" label=\"Retreat!\"></pagelet>");
            builder.Append("<p>");
            builder.Append(UndeadInvasionBehaviour.INSTANCE.currentLevel.loseMessage);
            builder.Append("</p>");
            // 180 seconds is the three-minute threshold. The bonus shown is one fifth of the
            // level's reputation value, so a value of 100 shows 20.
            if (UndeadInvasionBehaviour.INSTANCE.gameTime >= 180) {
                builder.Append("<p>Rearguard bonus: ");
                builder.Append(
                        (UndeadInvasionBehaviour.INSTANCE.currentLevel.reputationValue / 5).ToString());
                builder.Append(" (for surviving more than 3 minutes).</p>");
            }
        }

        if (UndeadInvasionBehaviour.INSTANCE.isBestTime) {
            // Splits the time into minutes and a fractional remainder. For example, 125.37 gives
            // totalSeconds 125, minutes 2 and seconds 5.37, written as "2:" then "05.4", which
            // reads 2:05.4.
            int totalSeconds = Mathf.FloorToInt(UndeadInvasionBehaviour.INSTANCE.gameTime);
            int minutes = totalSeconds / 60;
            float seconds = UndeadInvasionBehaviour.INSTANCE.gameTime - (60f * minutes);
            builder.Append(
                    "<cr><pagelet name=\"timeTitle\" classname=\"HeadingPagelet\" label=\"New_Best_Time!\"></pagelet>");
            builder.Append(
                    "<pagelet name=\"time\" classname=\"CentredTextPagelet\" label=\"");
            builder.Append(minutes.ToString("#0:"));
            builder.Append(seconds.ToString("00.0"));
            builder.Append("\"></pagelet>");
        }
        else {
            int totalSeconds = Mathf.FloorToInt(UndeadInvasionBehaviour.INSTANCE.gameTime);
            int minutes = totalSeconds / 60;
            float seconds = UndeadInvasionBehaviour.INSTANCE.gameTime - (60f * minutes);
            builder.Append(
                    "<cr><pagelet name=\"timeTitle\" classname=\"HeadingPagelet\" label=\"Time\"></pagelet>");
            builder.Append(
                    "<pagelet name=\"time\" classname=\"CentredTextPagelet\" label=\"");
            builder.Append(minutes.ToString("#0:"));
            builder.Append(seconds.ToString("00.0"));
            builder.Append("\"></pagelet>");

            // A best time of -1 is treated as no recorded winning time for this level, so the line
            // is left out.
            float bestTime = UndeadInvasionBehaviour.INSTANCE.saveGame.GetBestTime(
                    UndeadInvasionBehaviour.INSTANCE.currentLevel.id);
            if (bestTime != -1) {
                builder.Append("<p>(Best winning time was ");
                totalSeconds = Mathf.FloorToInt(bestTime);
                minutes = totalSeconds / 60;
                seconds = bestTime - (60f * minutes);

                builder.Append(minutes.ToString("#0:"));
                builder.Append(seconds.ToString("00.0"));
                builder.Append(")</p>");
            }
        }
        
        // This section appears only when reputation rose, which is exactly the case in which the
        // continue and close handlers skip the interstitial.
        if (UndeadInvasionBehaviour.INSTANCE.isPlayerReputationEnhanced) {
            builder.Append("<cr><pagelet name=\"repTitle\" classname=\"HeadingPagelet\" label=\"New_Reputation!\"></pagelet>");
            builder.Append("<pagelet name=\"rep\" classname=\"CentredTextPagelet\" label=\"");
            builder.Append(UndeadInvasionBehaviour.INSTANCE.saveGame.reputationLevelName);
            builder.Append("\"></pagelet>");
            builder.Append(
                        "<br><img src=\"shield_small\"" +
                                " width=\"18%\" style=\"top_left\"></img>" +
                        "<p>New trait point awarded!</p>" +
                        "<cr>");
        }
        
        builder.Append(
                "<pagelet name=\"continue\" classname=\"GameOverContinueButtonPagelet\" width=\"100%\"></pagelet>");

        LoadContent(builder.ToString());
    }

    /// <summary>
    /// Runs the base close first, then does the same as GameOverContinueButtonPagelet's release
    /// handler.
    /// </summary>
    protected override void HandleCloseButtonSignalRelease(Button button) {
        base.HandleCloseButtonSignalRelease(button);
        if (!UndeadInvasionBehaviour.INSTANCE.isPlayerReputationEnhanced) {
            UndeadInvasionBehaviour.INSTANCE.ShowInterstitial();
        }
        UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
    }
}
