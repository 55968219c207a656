/*
 * Plays the whole game through GameDriver and checks what `screen` prints. Each test gets its own
 * driver, and with it an empty prefs file, RANDOM_SEED 1 and a fresh boot; Dispose deletes that
 * file. Restart boots again on the same file, which is how saving is checked. The helpers below
 * walk the common paths, from the intro to home and through battles.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The whole program driven through the player loop, one job a test, read from what `screen`
/// prints.
/// </summary>
public class GameFlowTests : System.IDisposable
{
    /// <summary>
    /// xUnit builds this class for each test, so each test starts with no saves.
    /// </summary>
    private readonly GameDriver _game = new GameDriver();

    public void Dispose()
    {
        _game.Dispose();
    }

    private void PassIntro()
    {
        // 4.5 seconds of game time carry the loading screen through to home.
        _game.Do("wait 4.5");
    }

    /// <summary>
    /// From the home screen, a new warlord in slot 1 and back home; returns the hero's name.
    /// </summary>
    private string NewWarlord()
    {
        _game.Tap("New/Load\nGame");
        _game.Tap("Slot 1");
        _game.Tap("Warlord");
        _game.Tap("tick");
        // The hero label is the name followed by "the Scorned" in quotes. Single throws unless
        // exactly one label ends that way, and the name is taken as the text before the first
        // space.
        return _game.Screen().Single(shown => shown.name.EndsWith(" \"the Scorned\"")).name.Split(' ')[0];
    }

    private int EmptySlotCount()
    {
        // Each empty slot shows a "New\nGame" label, and a new prefs file gives six.
        return _game.Screen().Count(shown => shown.name == "New\nGame");
    }

    /// <summary>
    /// Waits until the battle ends and its end dialog shows, or ten minutes; fighting, it spends
    /// the gold on tax collectors (while they last) and tower archers, which wins the first levels.
    /// </summary>
    private void BattleToTheEnd(bool isFighting)
    {
        // At most 600 passes of a one-second wait, stopping once the end dialog's background
        // shows; each tap adds the driver's own half-second wait.
        for (int i = 0; i < 600 && !_game.Shows("dialog_layer_background"); i++)
        {
            foreach (string button in new[] { "button_tax_collector", "button_tower_archer" })
            {
                // With isFighting false nothing is bought.
                if (isFighting && _game.Shows(button))
                {
                    _game.Tap(button);
                }
            }
            _game.Do("wait 1");
        }
        // A further half second, as after a tap, so the dialog has settled before the screen is
        // read.
        _game.Do("wait 0.5");
    }

    /// <summary>
    /// From home, wins the level of that name and goes back home with the end dialog's continue
    /// button, on its last page.
    /// </summary>
    private void WinLevel(string levelName)
    {
        _game.Tap("Battle!");
        _game.Tap(levelName);
        BattleToTheEnd(true);
        Assert.True(_game.Shows("New ability point awarded!"));
        ContinueHome();
    }

    /// <summary>
    /// The end dialog's continue button, on whichever page it is.
    /// </summary>
    private void ContinueHome()
    {
        // Up to five turns of the right arrow; if button_fancy never shows, Find throws with the
        // screen text.
        for (int page = 0; page < 5 && !_game.Shows("button_fancy"); page++)
        {
            _game.Tap("page_arrow_right");
        }
        _game.Tap("button_fancy");
    }

    [Fact]
    public void TheIntroLeadsHome()
    {
        // Straight after boot the loading screen is up and home is not yet reachable.
        Assert.True(_game.Shows("loading_background"));
        Assert.False(_game.Shows("New/Load\nGame"));

        PassIntro();

        Assert.False(_game.Shows("loading_background"));
        Assert.True(_game.Shows("New/Load\nGame"));
    }

    [Fact]
    public void ANewGameInAnEmptySlotShowsTheChosenHeroAtHome()
    {
        PassIntro();
        _game.Tap("New/Load\nGame");
        Assert.Equal(6, EmptySlotCount());
        _game.Tap("Slot 1");
        Assert.True(_game.Shows("Choose Your Hero"));
        _game.Tap("Warlord");
        Assert.True(_game.Shows("warlord_portrait"));

        _game.Tap("tick");

        Assert.Contains(_game.Screen(), shown => shown.name.EndsWith(" \"the Scorned\""));
        // The hero appears at home as a touchable sprite whose element name begins with
        // fullplated_knight_idle.
        Assert.Contains(_game.Screen(), shown => shown.name.StartsWith("fullplated_knight_idle") && shown.isTouchTarget);
        Assert.True(_game.Shows("Battle!"));
    }

    [Fact]
    public void ASlotLoadsAfterARestart()
    {
        PassIntro();
        string heroName = NewWarlord();

        _game.Restart();
        PassIntro();
        // A boot loads no slot, so home lacks Battle! until one is picked.
        Assert.False(_game.Shows("Battle!"));
        _game.Tap("New/Load\nGame");
        Assert.True(_game.Shows(heroName));
        _game.Tap("Slot 1");

        Assert.True(_game.Shows(heroName + " \"the Scorned\""));
        Assert.True(_game.Shows("Battle!"));
    }

    [Fact]
    public void DeletingASlotAsksFirst()
    {
        PassIntro();
        string heroName = NewWarlord();
        _game.Tap("New/Load\nGame");

        // discard asks first: cross keeps the slot, and tick deletes it.
        _game.Tap("discard");
        Assert.True(_game.Shows("Delete Save Game Slot"));
        _game.Tap("cross");
        Assert.False(_game.Shows("Delete Save Game Slot"));
        Assert.True(_game.Shows(heroName));

        _game.Tap("discard");
        _game.Tap("tick");
        Assert.False(_game.Shows(heroName));
        Assert.Equal(6, EmptySlotCount());

        // The deletion survives a restart.
        _game.Restart();
        PassIntro();
        _game.Tap("New/Load\nGame");
        Assert.Equal(6, EmptySlotCount());
    }

    [Fact]
    public void BloodTurnedOffInOptionsStaysOffAfterARestart()
    {
        PassIntro();
        _game.Tap("gears");
        Assert.True(_game.Shows("Options"));
        Assert.True(_game.Shows("tick"));

        // Tap aims at the touch target nearest the Show Blood label, and the tick goes.
        _game.Tap("Show Blood");
        Assert.False(_game.Shows("tick"));

        _game.Restart();
        PassIntro();
        _game.Tap("gears");
        Assert.True(_game.Shows("Show Blood"));
        Assert.False(_game.Shows("tick"));
    }

    [Fact]
    public void CreditsOpenFromOptions()
    {
        PassIntro();
        _game.Tap("gears");

        _game.Tap("Credits");

        // The options content, Show Blood with it, gives way to the credits.
        Assert.False(_game.Shows("Show Blood"));
        Assert.True(_game.Shows("Credits"));
    }

    [Fact]
    public void ExitGameEndsTheRun()
    {
        PassIntro();
        _game.Tap("gears");

        _game.Tap("Exit Game");

        // isRunning holds what PlayerLoop.Execute returned for the tap, which is false once the
        // game exits.
        Assert.False(_game.isRunning);
    }

    [Fact]
    public void AnAbilityUpgradesWithPointsAndNotWithout()
    {
        PassIntro();
        NewWarlord();
        _game.Tap("star");
        // The label nearest the star icon is the ability point count, 0 for a new hero.
        Assert.Equal("0", _game.LabelNear("star"));
        // With the swordsman dragged to (0, -128), its cost shows as 2 points and the disabled
        // upgrade changes nothing.
        _game.Drag("button_swordsman", 0, -128);
        Assert.True(_game.Shows("Required\npoints:\n2"));
        _game.Tap("button_upgrade_disabled");
        Assert.Equal("0", _game.LabelNear("star"));
        Assert.False(_game.Shows("star_silver"));
        _game.Tap("arrow_back");

        // Each first win of a level awards a point.
        WinLevel("Graveyard");
        WinLevel("Mountain Village");
        _game.Tap("star");
        Assert.Equal("2", _game.LabelNear("star"));
        _game.Drag("button_swordsman", 0, -128);
        // Two wins give the 2 points the upgrade costs, leaving 0; the silver star then shows and
        // the next upgrade costs 3.
        _game.Tap("button_upgrade");

        Assert.Equal("0", _game.LabelNear("star"));
        Assert.True(_game.Shows("star_silver"));
        Assert.True(_game.Shows("Required\npoints:\n3"));
    }

    [Fact]
    public void TheAbilityBarIsEditedByDragging()
    {
        PassIntro();
        NewWarlord();
        _game.Tap("Edit\nAbility\nBar");
        GameDriver.Shown taxCollector = _game.Find("button_tax_collector");
        Assert.Equal((-64f, -128f), (taxCollector.x, taxCollector.y));

        _game.Drag("button_tax_collector", 0, 40);
        taxCollector = _game.Find("button_tax_collector");
        // Dropped at (0, 40), it ends at (-192, -54), not where it was let go.
        Assert.Equal((-192f, -54f), (taxCollector.x, taxCollector.y));
        _game.Drag("button_tax_collector", -200, -128);
        taxCollector = _game.Find("button_tax_collector");
        // Dropped at (-200, -128), it lands at (-192, -128), with the swordsman at x = -128.
        Assert.Equal((-192f, -128f), (taxCollector.x, taxCollector.y));
        Assert.Equal(-128f, _game.Find("button_swordsman").x);

        // A drag the system cancels ends as a release there does.
        _game.Do("down -192 -128", "move -96 -44", "move 0 40", "cancel 0 40", "wait 0.5");
        taxCollector = _game.Find("button_tax_collector");
        Assert.Equal((-192f, -54f), (taxCollector.x, taxCollector.y));
        _game.Drag("button_tax_collector", -200, -128);

        // The battle's bar follows the saved one.
        _game.Tap("arrow_back");
        _game.Tap("Battle!");
        _game.Tap("Graveyard");
        // Left to right: tax collector, swordsman, tower archer.
        Assert.True(_game.Find("button_tax_collector").x < _game.Find("button_swordsman").x);
        Assert.True(_game.Find("button_swordsman").x < _game.Find("button_tower_archer").x);
    }

    [Fact]
    public void ATraitUnlocksWithAPointAndNotWithout()
    {
        PassIntro();
        NewWarlord();
        _game.Tap("shield");
        // A new warlord has 1 trait point, shown beside shield_small.
        Assert.Equal("1", _game.LabelNear("shield_small"));

        // Dropped on the bar, the trait asks to unlock, and tick spends the point.
        _game.Drag("button_shieldmaster", -192, -128);
        Assert.True(_game.Shows("Unlock Trait"));
        _game.Tap("tick");
        Assert.Equal("0", _game.LabelNear("shield_small"));
        GameDriver.Shown unlocked = _game.Find("button_shieldmaster");
        Assert.Equal((-192f, -128f), (unlocked.x, unlocked.y));

        _game.Drag("button_wealthy", -128, -128);
        Assert.True(_game.Shows("No trait points available!"));
        GameDriver.Shown refused = _game.Find("button_wealthy");
        // With no point left the drop is refused, leaving the button at (-128, 10) rather than at
        // the drop point.
        Assert.Equal((-128f, 10f), (refused.x, refused.y));
    }

    [Fact]
    public void ALockedLevelIsRefusedAndAnUnlockedOneStarts()
    {
        PassIntro();
        NewWarlord();
        _game.Tap("Battle!");

        // Mountain Village is locked for a new hero: the list stays and no clock appears.
        _game.Tap("Mountain Village");
        Assert.True(_game.Shows("Select Battle"));
        Assert.False(_game.Shows("clock"));

        _game.Tap("Graveyard");
        Assert.False(_game.Shows("Select Battle"));
        Assert.True(_game.Shows("clock"));
    }

    [Fact]
    public void ARandomBattleStartsAfterChoosingDifficultyAndEnvironment()
    {
        PassIntro();
        NewWarlord();
        _game.Tap("Battle!");
        _game.Tap("Random Battle");
        Assert.True(_game.Shows("Difficulty:"));

        // After these taps the test expects Hard, and after dice, Random, Woods and tick, a desert
        // environment; the driver sets RANDOM_SEED to 1 for every boot.
        _game.Tap("Normal");
        _game.Tap("Normal");
        _game.Tap("tick");
        Assert.True(_game.Shows("Hard"));
        _game.Tap("dice");
        _game.Tap("Random");
        _game.Tap("Woods");
        _game.Tap("tick");
        Assert.True(_game.Shows("random_level_environment_desert"));

        _game.Tap("weapons");
        Assert.True(_game.Shows("clock"));
        Assert.True(_game.Shows("bg_desert"));
    }

    [Fact]
    public void AWonBattleSavesReputationAndBestTime()
    {
        PassIntro();
        NewWarlord();
        Assert.Equal("0/100", _game.LabelNear("reputation_bar_background"));
        _game.Tap("Battle!");
        _game.Tap("Graveyard");

        BattleToTheEnd(true);
        Assert.True(_game.Shows("Victory!"));
        Assert.True(_game.Shows("New Best Time!"));
        ContinueHome();
        // The win raises reputation from 0 to 10 of 100.
        Assert.Equal("10/100", _game.LabelNear("reputation_bar_background"));

        _game.Restart();
        PassIntro();
        _game.Tap("New/Load\nGame");
        _game.Tap("Slot 1");
        // After a restart the bar still reads 10/100, and Graveyard shows a saved time such as
        // 1:23.4.
        Assert.Equal("10/100", _game.LabelNear("reputation_bar_background"));
        _game.Tap("Battle!");
        Assert.Matches(@"\d+:\d\d\.\d", _game.LabelNear("Graveyard"));
    }

    [Fact]
    public void ABattleIsLostWhenTheHeroDies()
    {
        PassIntro();
        NewWarlord();
        _game.Tap("Battle!");
        _game.Tap("Graveyard");

        // Nothing is bought, so the battle runs until the hero dies and ends in a retreat without
        // a best time.
        BattleToTheEnd(false);

        Assert.True(_game.Shows("Retreat!"));
        Assert.True(_game.Shows("Time"));
        Assert.False(_game.Shows("New Best Time!"));
    }

    [Fact]
    public void GameOversContinueGoesHome()
    {
        PassIntro();
        NewWarlord();
        _game.Tap("Battle!");
        _game.Tap("Graveyard");
        BattleToTheEnd(false);

        ContinueHome();

        Assert.False(_game.Shows("clock"));
        Assert.True(_game.Shows("Battle!"));
        // A lost battle adds no reputation.
        Assert.Equal("0/100", _game.LabelNear("reputation_bar_background"));
    }

    [Fact]
    public void ABattlePausesAndQuits()
    {
        PassIntro();
        NewWarlord();
        _game.Tap("Battle!");
        _game.Tap("Graveyard");
        _game.Do("wait 3");

        _game.Tap("clock");
        Assert.True(_game.Shows("Paused"));
        // The clock's label stays put through 5 seconds of pause.
        string seconds = _game.LabelNear("clock");
        _game.Do("wait 5");
        Assert.Equal(seconds, _game.LabelNear("clock"));

        _game.Tap("Quit Battle");
        _game.Do("wait 3");
        Assert.True(_game.Shows("Retreat!"));
        Assert.True(_game.Shows("Time"));
    }

    [Fact]
    public void TheBackKeyLeavesEachScreen()
    {
        PassIntro();
        NewWarlord();
        // key Menu opens Options, and Escape closes it, with half a second to settle.
        _game.Do("key Menu");
        Assert.True(_game.Shows("Options"));
        _game.Do("key Escape", "wait 0.5");
        Assert.False(_game.Shows("Options"));

        // Escape steps back one screen: slot list to home, and hero choice to slot list.
        _game.Tap("New/Load\nGame");
        _game.Do("key Escape");
        Assert.True(_game.Shows("Battle!"));
        _game.Tap("New/Load\nGame");
        _game.Tap("Slot 2");
        Assert.True(_game.Shows("Choose Your Hero"));
        _game.Do("key Escape");
        Assert.True(_game.Shows("Select Save Slot"));
        _game.Do("key Escape");

        // Each of these home buttons leaves home, and Escape returns to it.
        foreach (string button in new[] { "star", "shield", "Edit\nAbility\nBar", "Battle!" })
        {
            _game.Tap(button);
            Assert.False(_game.Shows("Battle!"));
            _game.Do("key Escape");
            Assert.True(_game.Shows("Battle!"));
        }

        _game.Tap("Battle!");
        _game.Tap("Random Battle");
        _game.Do("key Escape");
        Assert.True(_game.Shows("Select Battle"));
        // In battle, Escape pauses, and a second Escape resumes.
        _game.Tap("Graveyard");
        _game.Do("key Escape");
        Assert.True(_game.Shows("Paused"));
        _game.Do("key Escape", "wait 0.5");
        Assert.False(_game.Shows("Paused"));
        Assert.True(_game.Shows("clock"));

        // Escape during the intro, and at home right after it, ends the run.
        _game.Restart();
        _game.Do("key Escape");
        Assert.False(_game.isRunning);
        _game.Restart();
        PassIntro();
        _game.Do("key Escape");
        Assert.False(_game.isRunning);
    }
}
