/*
 * Runs the game as one Unity component. Start initialises Futile, loads the atlases and font, sets
 * up preferences, UI constants and sound, then builds a scaled root with screen, dialog and toast
 * layers and opens the intro screen. ShowScreen, ShowDialog and ShowAlert swap what is shown, and
 * dialogs and alerts share one dimming background that fades in and out. Each frame Update maps
 * Escape and Menu to per-screen back or pause actions and advances the timer that paces
 * interstitial ads. The static INSTANCE and the public session fields let other code share the
 * current save, level and battle results.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class UndeadInvasionBehaviour : MonoBehaviour
{
    public const string VERSION = "1.0";
    // Ad unit ID for ad requests
    public const string ADMOB_AD_ID = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
    /// <summary>
    /// Minimum seconds between interstitials, 600; ShowInterstitial also subtracts a quarter of
    /// this after a failed load.
    /// </summary>
    protected static float INTERSTITIAL_AD_PERIOD_SECONDS = 600;

    protected InterstitialAd _interstitialAd;
    /// <summary>
    /// Grows by the frame time in Update and is reset to 0 after an ad is shown.
    /// </summary>
    protected float _secondsSinceAdDisplayed;

    public static UndeadInvasionBehaviour INSTANCE;

    protected FContainer _parentLayer;
    protected FContainer _screenLayer;
    protected FContainer _dialogLayer;
    protected FContainer _toastLayer;

    protected ScreenId _currentScreenId;
    protected BaseScreen _currentScreen;
    protected UndeadInvasionDialog _currentDialog;
    protected UndeadInvasionAlert _currentAlert;

    protected Button _dialogLayerBackgroundButton;
    protected float _dialogLayerBackgroundButtonAlpha = 0.8f;
    
    protected FContainer _toastContainer;
    protected FLabel _toastLabel;
    protected GoTweenConfig _toastFadeTweenConfig;
    protected GoTween _toastFadeTween;

    public SoundPlayer soundPlayer;

    /// <summary>
    /// -1 means no loop is playing; StopMusic relies on this.
    /// </summary>
    public int currentMusicLoopId = -1;

    public SmokeParticleManager homeSceneSmokeParticleManager;

    public int saveGameIndex;

    public SaveGame saveGame;
    public int chooseHeroSaveGameIndex;

    public int newGameChosenHeroUnit;

    public Level currentLevel;

    public float gameTime;
    public bool isBattleOver;
    public bool isPlayerVictorious;
    public bool isBestTime;
    public bool isPlayerReputationEnhanced;
    public bool isActionPointAwarded;

    private void Start()
    {
        // Assigned before anything else so screens and dialogs built later in Start can reach this
        // component.
        INSTANCE = this;

        FutileParams fParams = new FutileParams(true, true, false, false);
        fParams.AddResolutionLevel(480, 1, 1, string.Empty);
        fParams.origin = new Vector2(0.5f, 0.5f);
        Futile.instance.Init(fParams);

        Futile.atlasManager.LoadAtlas("Atlases/1");
        Futile.atlasManager.LoadAtlas("Atlases/2");
        Futile.atlasManager.LoadAtlas("Atlases/3");
        Futile.atlasManager.LoadAtlas("Atlases/4");
        Futile.atlasManager.LoadFont("Knights_96_outline", "Knights_96_outline", "Atlases/Knights_96_outline", 0, 0);

        Preferences.Init();

        // Must follow Futile's Init, since it reads Futile.screen to set the screenScale used just
        // below.
        UIConstants.Init();

        soundPlayer = new SoundPlayer();

        // Child order sets draw order: screens, then dialogs above them, then toasts on top.
        _parentLayer = new FContainer();
        _parentLayer.scale = UIConstants.screenScale;
        Futile.stage.AddChild(_parentLayer);
        _screenLayer = new FContainer();
        _parentLayer.AddChild(_screenLayer);
        _dialogLayer = new FContainer();
        _parentLayer.AddChild(_dialogLayer);
        _toastLayer = new FContainer();
        _parentLayer.AddChild(_toastLayer);

        // Added after the three layers, so the stencil sprites draw above all of them, toasts
        // included.
        FSprite stencilBGSprite = new FSprite("stencil_bg");
        stencilBGSprite.scale = 8;
        _parentLayer.AddChild(stencilBGSprite);

        FSprite stencilSprite = new FSprite("stencil");
        _parentLayer.AddChild(stencilSprite);

        // The toast starts transparent. ShowToast raises its alpha to 1 and plays this config: a 2
        // s delay, then a linear fade to 0 over the 1 s given to Go.to, about 3 s on screen.
        _toastContainer = new FContainer();
        _toastContainer.y = 120;
        _toastContainer.alpha = 0;
        _toastLayer.AddChild(_toastContainer);
        FSprite toastBackgroundSprite = new FSprite("toast");
        _toastContainer.AddChild(toastBackgroundSprite);
        _toastFadeTweenConfig = new GoTweenConfig();
        _toastFadeTweenConfig.setDelay(2);
        _toastFadeTweenConfig.floatProp("alpha", 0f, false);
        _toastFadeTweenConfig.setEaseType(GoEaseType.Linear);

        // Shared background for dialogs and alerts; hidden until the first one opens, then faded
        // to 0.8 alpha.
        _dialogLayerBackgroundButton = new BrightenButton("dialog_layer_background", Color.black);
        _dialogLayerBackgroundButton.scale = 33; // needs to cover every possible aspect ratio
        _dialogLayerBackgroundButton.isVisible = false;
        _dialogLayer.AddChild(_dialogLayerBackgroundButton);

        homeSceneSmokeParticleManager = new SmokeParticleManager();

        ShowScreen(ScreenId.INTRO);

        // Starts loading the first ad at once, so one can be ready when ShowInterstitial is first
        // due.
        CreateAndLoadInterstitial();
    }

    /// <summary>
    /// Recomputes screenScale from the current screen and applies it to the root, which rescales
    /// every layer together.
    /// </summary>
    public void HandleResize()
    {
        UIConstants.Init();
        _parentLayer.scale = UIConstants.screenScale;
    }

    /**
     * Changes the currently displayed screen.
     */
    public void ShowScreen(ScreenId screenId)
    {
        // Asking for the screen already shown only refreshes it instead of rebuilding it.
        if (_currentScreenId == screenId)
        {
            _currentScreen.Refresh();
            return;
        }

        BaseScreen screen = null;
        if (screenId == ScreenId.INTRO)
        {
            screen = new IntroScreen();
        }
        else if (screenId == ScreenId.HOME)
        {
            screen = new HomeScreen();
        }
        else if (screenId == ScreenId.NEW_LOAD_GAME)
        {
            screen = new NewLoadGameScreen();
        }
        else if (screenId == ScreenId.CHOOSE_HERO)
        {
            screen = new ChooseHeroScreen();
        }
        else if (screenId == ScreenId.EDIT_ABILITY_BAR)
        {
            screen = new EditAbilityBarScreen();
        }
        else if (screenId == ScreenId.ABILITIES)
        {
            screen = new AbilitiesScreen();
        }
        else if (screenId == ScreenId.TRAITS)
        {
            screen = new TraitsScreen();
        }
        else if (screenId == ScreenId.SELECT_LEVEL)
        {
            screen = new SelectLevelScreen();
        }
        else if (screenId == ScreenId.SELECT_RANDOM_LEVEL)
        {
            screen = new SelectRandomLevelScreen();
        }
        else if (screenId == ScreenId.BATTLE)
        {
            screen = new BattleScreen();
        }

        // Unknown ids create no screen and leave the current one in place. The old screen is
        // stopped and removed before the new one is added and started, so the screen layer holds
        // one screen at a time.
        if (screen != null)
        {
            _currentScreenId = screenId;

            if (_currentScreen != null)
            {
                _currentScreen.Stop();
                _currentScreen.RemoveFromContainer();
            }

            _currentScreen = screen;
            _screenLayer.AddChild(_currentScreen);

            _currentScreen.Start();
        }
    }

    /// <summary>
    /// Null closes the current dialog, and another dialog replaces it. A replacement leaves the
    /// background as it is; only the first dialog fades it in, and only a close with no replacement
    /// fades it out.
    /// </summary>
    public void ShowDialog(UndeadInvasionDialog dialog)
    {
        bool isAlreadyShowingADialog = _currentDialog != null;

        if (isAlreadyShowingADialog)
        {
            _currentDialog.Hide();
            _currentDialog = null;

            if (dialog == null)
            {
                GoTweenConfig backgroundFadeOutTweenConfig = new GoTweenConfig();
                backgroundFadeOutTweenConfig.floatProp("alpha", 0, false);
                backgroundFadeOutTweenConfig.setEaseType(GoEaseType.QuadIn);
                // When the fade ends, the background is hidden rather than just left at alpha 0.
                backgroundFadeOutTweenConfig.onComplete(HideDialogLayerBackgroundComplete);
                Go.to(_dialogLayerBackgroundButton, 0.25f, backgroundFadeOutTweenConfig);
            }
        }

        if (dialog != null)
        {
            _currentDialog = dialog;
            _currentDialog.Show(_dialogLayer);

            if (!isAlreadyShowingADialog)
            {
                _dialogLayerBackgroundButton.isVisible = true;

                _dialogLayerBackgroundButton.alpha = 0;
                GoTweenConfig backgroundFadeInTweenConfig = new GoTweenConfig();
                backgroundFadeInTweenConfig.floatProp("alpha", _dialogLayerBackgroundButtonAlpha, false);
                backgroundFadeInTweenConfig.setEaseType(GoEaseType.QuadOut);
                Go.to(_dialogLayerBackgroundButton, 0.25f, backgroundFadeInTweenConfig);
            }
        }
    }

    /// <summary>
    /// The alert must not be null. A new alert replaces any open one. If no alert was open, the
    /// background is reset to alpha 0 and faded in, even when a dialog already had it showing.
    /// </summary>
    public void ShowAlert(UndeadInvasionAlert alert)
    {
        bool isAlreadyShowingAnAlert = _currentAlert != null;

        if (isAlreadyShowingAnAlert)
        {
            _currentAlert.Hide();
            _currentAlert = null;
        }

        _currentAlert = alert;
        _currentAlert.Show(_dialogLayer);

        // for this particular instance, the dialog background will still be shown even when showing an alert
        if (!isAlreadyShowingAnAlert)
        {
            _dialogLayerBackgroundButton.isVisible = true;

            _dialogLayerBackgroundButton.alpha = 0;
            GoTweenConfig backgroundFadeInTweenConfig = new GoTweenConfig();
            backgroundFadeInTweenConfig.floatProp("alpha", _dialogLayerBackgroundButtonAlpha, false);
            backgroundFadeInTweenConfig.setEaseType(GoEaseType.QuadOut);
            Go.to(_dialogLayerBackgroundButton, 0.25f, backgroundFadeInTweenConfig);
        }
    }

    /// <summary>
    /// Does nothing when no alert is open; otherwise it fades the shared background out and hides
    /// it, as closing the last dialog does.
    /// </summary>
    public void HideAlert()
    {
        if (_currentAlert != null)
        {
            _currentAlert.Hide();
            _currentAlert = null;

            GoTweenConfig backgroundFadeOutTweenConfig = new GoTweenConfig();
            backgroundFadeOutTweenConfig.floatProp("alpha", 0, false);
            backgroundFadeOutTweenConfig.setEaseType(GoEaseType.QuadIn);
            backgroundFadeOutTweenConfig.onComplete(HideDialogLayerBackgroundComplete);
            Go.to(_dialogLayerBackgroundButton, 0.25f, backgroundFadeOutTweenConfig);
        }
    }

    public bool IsDialogOpen()
    {
        return _currentDialog != null;
    }

    public bool IsAlertOpen()
    {
        return _currentAlert != null;
    }

    /// <summary>
    /// The running fade is destroyed first so it cannot fade the new message early, and the old
    /// label is removed so only one message shows.
    /// </summary>
    public void ShowToast(string message)
    {
        if (_toastFadeTween != null)
        {
            _toastFadeTween.destroy();
        }

        if (_toastLabel != null)
        {
            _toastLabel.RemoveFromContainer();
        }

        _toastLabel = UIConstants.MediumLabel(message);
        _toastContainer.AddChild(_toastLabel);
        _toastContainer.alpha = 1;
        _toastFadeTween = Go.to(_toastContainer, 1, _toastFadeTweenConfig);
    }

    public void QuitBattle()
    {
        // The cast happens only when the battle screen is current; on any other screen nothing
        // happens.
        if (_currentScreenId == ScreenId.BATTLE)
        {
            ((BattleScreen)_currentScreen).Quit();
        }
    }

    private void Update()
    {
        // Counts up every frame on every screen, measuring time since the last shown ad.
        _secondsSinceAdDisplayed += Time.deltaTime;

        // handle the back key on Android
        if (_currentScreenId == ScreenId.HOME || _currentScreenId == ScreenId.INTRO)
        {
            // On the home and intro screens, Escape with no dialog open quits the application.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (_currentDialog != null)
                {
                    ShowDialog(null);
                }
                else
                {
                    Application.Quit();
                }
            }
            else if (Input.GetKeyDown(KeyCode.Menu))
            {
                if (_currentDialog != null)
                {
                    ShowDialog(null);
                }
                else
                {
                    UndeadInvasionDialog dialog = new UndeadInvasionDialog();
                    dialog.LoadContentFromResourcePath("dialogs/options");
                    ShowDialog(dialog);
                }
            }
        }
        else if (_currentScreenId == ScreenId.NEW_LOAD_GAME || _currentScreenId == ScreenId.ABILITIES || _currentScreenId == ScreenId.EDIT_ABILITY_BAR || _currentScreenId == ScreenId.TRAITS || _currentScreenId == ScreenId.SELECT_LEVEL)
        {
            // On these menu screens, Escape closes an open dialog or else returns to the home
            // screen.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (_currentDialog != null)
                {
                    ShowDialog(null);
                }
                else
                {
                    ShowScreen(ScreenId.HOME);
                }
            }
        }
        else if (_currentScreenId == ScreenId.SELECT_RANDOM_LEVEL)
        {
            // Back from the random level screen leads to level selection, not home.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (_currentDialog != null)
                {
                    ShowDialog(null);
                }
                else
                {
                    ShowScreen(ScreenId.SELECT_LEVEL);
                }
            }
        }
        else if (_currentScreenId == ScreenId.CHOOSE_HERO)
        {
            // Back from hero choice returns to the new and load game screen.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (_currentDialog != null)
                {
                    ShowDialog(null);
                }
                else
                {
                    ShowScreen(ScreenId.NEW_LOAD_GAME);
                }
            }
        }
        else if (_currentScreenId == ScreenId.BATTLE)
        {
            // Keys are ignored once the battle is over; before that, Escape and Menu both close an
            // open dialog or open the pause dialog.
            if (!isBattleOver)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    if (_currentDialog != null)
                    {
                        ShowDialog(null);
                    }
                    else
                    {
                        UndeadInvasionDialog dialog = new UndeadInvasionDialog();
                        dialog.LoadContentFromResourcePath("dialogs/pause");
                        ShowDialog(dialog);
                    }
                }
                else if (Input.GetKeyDown(KeyCode.Menu))
                {
                    if (_currentDialog != null)
                    {
                        ShowDialog(null);
                    }
                    else
                    {
                        UndeadInvasionDialog dialog = new UndeadInvasionDialog();
                        dialog.LoadContentFromResourcePath("dialogs/pause");
                        ShowDialog(dialog);
                    }
                }
            }
        }
    }

    protected void HideDialogLayerBackgroundComplete(AbstractGoTween tween)
    {
        _dialogLayerBackgroundButton.isVisible = false;
    }

    /**
     * Starts (or restarts) background music (e.g. when the user is within the game but not within a battle, or when the game is battling)
     */
    public void StartMusic(string audioClipResourceId, float volume = 1)
    {
        // Any loop already playing is faded out first, so currentMusicLoopId tracks one loop at
        // most.
        StopMusic();
        currentMusicLoopId = soundPlayer.StartLoopFade(audioClipResourceId, 4, volume);
    }

    public void StopMusic()
    {
        if (currentMusicLoopId != -1)
        {
            soundPlayer.StopLoopFade(currentMusicLoopId, 2);
            currentMusicLoopId = -1;
        }
    }

    public InterstitialAd CreateAndLoadInterstitial()
    {
        // Each closed ad is destroyed and replaced from its own close handler, so the next ad
        // starts loading after every showing.
        _interstitialAd = new InterstitialAd(ADMOB_AD_ID);
        _interstitialAd.OnAdClosed += (object sender, System.EventArgs args) =>
        {
            _interstitialAd.Destroy();
            _interstitialAd = CreateAndLoadInterstitial();
        };

        _interstitialAd.LoadAd(new AdRequest.Builder().Build());

        return _interstitialAd;
    }

    public bool IsTimeForInterstitial()
    {
        return _secondsSinceAdDisplayed > INTERSTITIAL_AD_PERIOD_SECONDS;
    }

    /// <summary>
    /// Returns true only when an ad was shown. For example, at 610 s with no ad loaded, a new load
    /// starts and the timer drops to 460 s, so the next try waits until it passes 600 s again,
    /// about 140 s later.
    /// </summary>
    public bool ShowInterstitial()
    {
        if (!IsTimeForInterstitial())
        {
            return false;
        }

        // With no ad object, one is created and loaded, and nothing is shown this time.
        if (_interstitialAd == null)
        {
            CreateAndLoadInterstitial();
            return false;
        }

        if (_interstitialAd.IsLoaded())
        {
            _interstitialAd.Show();
            _secondsSinceAdDisplayed = 0;
            return true;
        }
        else
        {
            CreateAndLoadInterstitial();
            _secondsSinceAdDisplayed -= INTERSTITIAL_AD_PERIOD_SECONDS * 0.25f;
            return false;
        }
    }
}
