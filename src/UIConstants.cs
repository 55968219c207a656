/*
 * Holds the shared UI settings: a virtual 512 by 320 design area, the scale that fits it to the
 * real screen, the common Style and the dialog Style, label factories and a twinkle animation. The
 * static constructor fills STYLE, derives DIALOG_AND_ALERT_STYLE from it and builds the animation
 * before any member is first used. Init must run after Futile is set up, because it reads
 * Futile.screen to compute screenScale, which callers apply to their root container.
 */
using UnityEngine;

public class UIConstants
{
    /// <summary>
    /// Virtual design size; CalculateScreenSize measures the real screen against it.
    /// </summary>
    public const float WIDTH = 512;
    public const float HEIGHT = 320;
    public const float PIXELS_PER_METRE = 64;

    public static Color BUTTON_PRESSED_COLOR = new Color(0.2f, 0.2f, 0.2f, 1f);

    /// <summary>
    /// Stays 0 until Init runs.
    /// </summary>
    public static float screenScale;

    public static float WORD_PARTICLE_SCALE = 0.2f;

    public static Color BROWSER_HEADING_COLOR = new Color(0.4f, 0.2f, 0f, 1f);
    public static Color BROWSER_TEXT_COLOR = new Color(0.4f, 0f, 0.3f, 1f);

    public const float ICON_SCALE_FOR_SMALL_BUTTONS = 0.4f;

    public static Style STYLE = new Style();

    /// <summary>
    /// Built in the static constructor only after STYLE is fully set.
    /// </summary>
    public static Style DIALOG_AND_ALERT_STYLE;

    public static FSpriteAnimation TWINKLE_ANIMATION = new FSpriteAnimation();

    static UIConstants()
    {
        STYLE.color = Color.white;
        STYLE.pressedColor = BROWSER_HEADING_COLOR;
        STYLE.backgroundColor = Color.white;
        STYLE.backgroundPressedColor = BROWSER_HEADING_COLOR;

        STYLE.buttonBackgroundElementName = "option_button";
        STYLE.tickElementName = "tick";
        STYLE.crossElementName = "cross";
        STYLE.radioElementName = "radio_button";
        STYLE.radioSelectedElementName = "radio_button_selected";

        STYLE.arrowUpElementName = "arrow_up";
        STYLE.arrowRightElementName = "arrow_right";
        STYLE.arrowDownElementName = "arrow_down";
        STYLE.arrowLeftElementName = "arrow_left";

        STYLE.sliderBackgroundElementName = "slider_background";
        STYLE.sliderBarElementName = "slider_bar";
        STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
        STYLE.sliderEndCapRightElementName = "slider_end_cap_right";

        STYLE.maximizeElementName = "maximize";
        STYLE.minimizeElementName = "minimize";

        STYLE.backElementName = "arrow_back";
        STYLE.homeElementName = "home";

        // One font serves all four weights, and the label factories use fontNameNormal.
        STYLE.fontNameNormal = "Knights_96_outline";
        STYLE.fontNameBold = "Knights_96_outline";
        STYLE.fontNameItalic = "Knights_96_outline";
        STYLE.fontNameBoldItalic = "Knights_96_outline";
        STYLE.defaultLabelScale = 0.7f;
        STYLE.defaultBrowserTextScale = 0.15f;

        STYLE.browserPreviousPageElementName = "page_arrow_left";
        STYLE.browserPreviousPagePressedElementName = "page_arrow_left_pressed";

        STYLE.browserNextPageElementName = "page_arrow_right";
        STYLE.browserNextPagePressedElementName = "page_arrow_right_pressed";

        STYLE.browserPageIndicatorElementName = "page_indicator";
        STYLE.browserPageIndicatorPressedElementName = "page_indicator_pressed";

        STYLE.browserPageIndicatorCurrentElementName = "page_indicator_current";
        STYLE.browserPageIndicatorCurrentPressedElementName = "page_indicator_current_pressed";

        STYLE.browserPageIndicatorCentreElementName = "page_indicator_centre";
        STYLE.browserPageIndicatorCentrePressedElementName = "page_indicator_centre_pressed";
        STYLE.browserPageIndicatorCentreCurrentElementName = "page_indicator_current_centre";
        STYLE.browserPageIndicatorCentreCurrentPressedElementName = "page_indicator_current_centre_pressed";
        STYLE.browserPageIndicatorCentreLeftElementName = "page_indicator_centre_left";
        STYLE.browserPageIndicatorCentreRightElementName = "page_indicator_centre_right";
        STYLE.browserPageIndicatorCentreCurrentLeftElementName = "page_indicator_current_centre_left";
        STYLE.browserPageIndicatorCentreCurrentRightElementName = "page_indicator_current_centre_right";

        // Built from STYLE, then only color and pressedColor are changed for dialog and alert
        // text.
        DIALOG_AND_ALERT_STYLE = new Style(STYLE);
        DIALOG_AND_ALERT_STYLE.color = BROWSER_TEXT_COLOR;
        DIALOG_AND_ALERT_STYLE.pressedColor = BROWSER_HEADING_COLOR;

        // Six 0.1 s frames and then a 2.4 s blank, 3.0 s in all, so each short twinkle is followed
        // by a long pause.
        TWINKLE_ANIMATION.AddFrame("twinkle_0", 0.1f);
        TWINKLE_ANIMATION.AddFrame("twinkle_1", 0.1f);
        TWINKLE_ANIMATION.AddFrame("twinkle_2", 0.1f);
        TWINKLE_ANIMATION.AddFrame("twinkle_3", 0.1f);
        TWINKLE_ANIMATION.AddFrame("twinkle_4", 0.1f);
        TWINKLE_ANIMATION.AddFrame("twinkle_5", 0.1f);
        TWINKLE_ANIMATION.AddFrame("blank", 2.4f);
    }

    /// <summary>
    /// On every platform this runs InitAndroid, then InitWebplayer, then CalculateScreenSize; every
    /// Init variant here ends in the same calculation.
    /// </summary>
    public static void Init()
    {
        InitAndroid();
    }

    public static void InitWebplayer()
    {
        CalculateScreenSize();
    }

    protected static void InitStandaloneWin()
    {
        InitWebplayer();
    }

    protected static void InitStandaloneOSX()
    {
        InitWebplayer();
    }

    /**
     * Initialize constants to suit an iPhone of some sort.
     */
    protected static void InitIPhone()
    {
        InitWebplayer();
    }

    protected static void InitAndroid()
    {
        InitWebplayer();
    }

    /**
     * Initialize constants to suit Windows Phone 8.
     */
    protected static void InitWP8()
    {
        InitWebplayer();
    }

    protected static void CalculateScreenSize()
    {
        // Takes the smaller ratio so the whole design area fits. A 1024 by 768 screen gives
        // 768/320 = 2.4 and 1024/512 = 2.0, so screenScale is 2.0 and the extra height is left
        // over.
        float heightScale = Futile.screen.height / HEIGHT;
        float widthScale = Futile.screen.width / WIDTH;
        if (heightScale < widthScale) screenScale = heightScale;
        else screenScale = widthScale;
    }

    /// <summary>
    /// Scale is 0.2 times defaultLabelScale, so 0.14 with the 0.7 set above; Medium and Large use
    /// 0.3 and 0.5, giving 0.21 and 0.35. The style value is read at each call, so changing it
    /// affects only labels made later.
    /// </summary>
    public static FLabel SmallLabel(string text)
    {
        return new FLabel(STYLE.fontNameNormal, text)
        {
            scale = 0.2f * STYLE.defaultLabelScale,
        };
    }

    public static FLabel MediumLabel(string text)
    {
        return new FLabel(STYLE.fontNameNormal, text)
        {
            scale = 0.3f * STYLE.defaultLabelScale,
        };
    }

    public static FLabel LargeLabel(string text)
    {
        return new FLabel(STYLE.fontNameNormal, text)
        {
            scale = 0.5f * STYLE.defaultLabelScale,
        };
    }

    /// <summary>
    /// With additive blending, a black tint adds nothing, so the sprite shows its plain texture until its
    /// colour is raised.
    /// </summary>
    public static FSprite BattlefieldSprite(string elementName)
    {
        return new FSprite(elementName)
        {
            shader = FShader.AdditiveColor,
            color = Color.black,
        };
    }
}
