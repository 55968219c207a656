/*
 * Holds the look of UI widgets: tint colors, font names, text scales, and string names of the
 * elements for buttons, ticks, arrows, sliders, window controls and a paged browser. A static
 * constructor fills one shared DEFAULT instance before the type is first used. The copy
 * constructor clones an existing style field by field, so callers can start from DEFAULT and
 * change only the values they need. The parameterless constructor leaves every field at its zero
 * value: null names, zero colors and zero scales.
 */
using UnityEngine;

public class Style {
    /// <summary>
    /// DEFAULT is public, static and not readonly, so reassigning it or changing its fields affects
    /// every later reader of Style.DEFAULT. Copy it with the copy constructor before editing a
    /// local variant.
    /// </summary>
    public static Style DEFAULT;
    public Color color;
    public Color pressedColor;
    /// <summary>
    /// In DEFAULT both background colors have alpha below one (0.4, and 0.6 when pressed), so they
    /// blend with whatever is drawn behind them.
    /// </summary>
    public Color backgroundColor;
    public Color backgroundPressedColor;
    /// <summary>
    /// Element names are plain strings and nothing here checks them against real elements, so a
    /// misspelt name only shows up where it is looked up.
    /// </summary>
    public string buttonBackgroundElementName;
    public string tickElementName;
    public string crossElementName;
    public string radioElementName;
    public string radioSelectedElementName;

    // arrows
    public string arrowUpElementName;
    public string arrowRightElementName;
    public string arrowDownElementName;
    public string arrowLeftElementName;

    // sliders
    public string sliderBackgroundElementName;
    public string sliderBarElementName;
    public string sliderEndCapLeftElementName;
    public string sliderEndCapRightElementName;

    public string maximizeElementName;
    public string minimizeElementName;

    // browser nav
    public string backElementName;
    public string homeElementName;

    // labels
    public string fontNameNormal;
    public string fontNameBold;
    public string fontNameItalic;
    public string fontNameBoldItalic;

    /// <summary>
    /// These scales act as multipliers. DEFAULT sets both to 1.0, while a style built with the
    /// empty constructor has 0 for both.
    /// </summary>
    public float defaultLabelScale;
    public float defaultBrowserTextScale;

    /// <summary>
    /// DEFAULT never assigns these two, so they stay at default(Color) with all four components
    /// zero. Any copy of DEFAULT carries those zeros too.
    /// </summary>
    public Color textColor;
    public Color textDisabledColor;

    // browser arrows
    public string browserPreviousPageElementName;
    /// <summary>
    /// Pressed element names may be null, and in DEFAULT every one of them is, so code that reads
    /// them has to handle null.
    /// </summary>
    public string browserPreviousPagePressedElementName;
    public string browserNextPageElementName;
    public string browserNextPagePressedElementName;

    // browser page indicators
    public string browserPageIndicatorElementName;
    public string browserPageIndicatorPressedElementName;
    public string browserPageIndicatorCurrentElementName;
    public string browserPageIndicatorCurrentPressedElementName;
    public string browserPageIndicatorCentreElementName;
    public string browserPageIndicatorCentrePressedElementName;
    public string browserPageIndicatorCentreCurrentElementName;
    public string browserPageIndicatorCentreCurrentPressedElementName;
    public string browserPageIndicatorCentreLeftElementName;
    public string browserPageIndicatorCentreRightElementName;
    public string browserPageIndicatorCentreCurrentLeftElementName;
    public string browserPageIndicatorCentreCurrentRightElementName;

    /// <summary>
    /// Runs once before Style is first used, so DEFAULT is fully populated before any code can read
    /// it.
    /// </summary>
    static Style() {
        DEFAULT = new Style();
        DEFAULT.color = new Color(0.4f, 0.3f, 0.2f, 1.0f);
        DEFAULT.pressedColor = new Color(1.0f, 0.75f, 0.5f, 1.0f);
        DEFAULT.backgroundColor = new Color(0.5f, 0.5f, 0.5f, 0.4f);
        DEFAULT.backgroundPressedColor = new Color(0.9f, 0.9f, 0.9f, 0.6f);
        DEFAULT.buttonBackgroundElementName = "option_button";
        DEFAULT.tickElementName = "tick";
        DEFAULT.crossElementName = "cross";
        DEFAULT.radioElementName = "radio_button";
        DEFAULT.radioSelectedElementName = "radio_button_selected";

        DEFAULT.arrowUpElementName = "arrow_up";
        DEFAULT.arrowRightElementName = "arrow_right";
        DEFAULT.arrowDownElementName = "arrow_down";
        DEFAULT.arrowLeftElementName = "arrow_left";

        DEFAULT.sliderBackgroundElementName = "slider_background";
        DEFAULT.sliderBarElementName = "slider_bar";
        DEFAULT.sliderEndCapLeftElementName = "slider_end_cap_left";
        DEFAULT.sliderEndCapRightElementName = "slider_end_cap_right";

        DEFAULT.maximizeElementName = "maximize";
        DEFAULT.minimizeElementName = "minimize";

        DEFAULT.backElementName = "arrow_back";
        DEFAULT.homeElementName = "home";

        DEFAULT.fontNameNormal = "Arial_46_normal";
        DEFAULT.fontNameBold = "Arial_46_bold";
        DEFAULT.fontNameItalic = "Arial_46_italic";
        DEFAULT.fontNameBoldItalic = "Arial_46_bolditalic";
        DEFAULT.defaultLabelScale = 1.0f;
        DEFAULT.defaultBrowserTextScale = 1.0f;

        // These names are separate strings from the general arrow fields, even though they start
        // with the same values. Later changing DEFAULT.arrowLeftElementName does not change the
        // browser's previous-page arrow.
        DEFAULT.browserPreviousPageElementName = "arrow_left";
        DEFAULT.browserPreviousPagePressedElementName = null;
        DEFAULT.browserNextPageElementName = "arrow_right";
        DEFAULT.browserNextPagePressedElementName = null;
        
        DEFAULT.browserPageIndicatorElementName = "radio_button";
        DEFAULT.browserPageIndicatorPressedElementName = null;
        DEFAULT.browserPageIndicatorCurrentElementName = "radio_button_pressed";
        DEFAULT.browserPageIndicatorCurrentPressedElementName = null;

        DEFAULT.browserPageIndicatorCentreElementName = "radio_button";
        DEFAULT.browserPageIndicatorCentrePressedElementName = null;
        DEFAULT.browserPageIndicatorCentreCurrentElementName = "radio_button_pressed";
        DEFAULT.browserPageIndicatorCentreCurrentPressedElementName = null;

        // The centre left and right pieces follow the same plain versus current split as the other
        // indicators, so switching the current page only swaps "radio_button" for
        // "radio_button_pressed".
        DEFAULT.browserPageIndicatorCentreLeftElementName = "radio_button";
        DEFAULT.browserPageIndicatorCentreRightElementName = "radio_button";
        DEFAULT.browserPageIndicatorCentreCurrentLeftElementName = "radio_button_pressed";
        DEFAULT.browserPageIndicatorCentreCurrentRightElementName = "radio_button_pressed";

    }

    /// <summary>
    /// Leaves every field null or zero, including colors and scales. Set them before use, or start
    /// from the copy constructor instead.
    /// </summary>
    public Style() { }

    /// <summary>
    /// Copies every instance field one at a time. Color is a struct, so each copied color is an
    /// independent value, and strings are immutable, so sharing their references does not tie the
    /// two styles together. A field added to the class must also be added here, or copies get its
    /// zero value. Passing null throws NullReferenceException on the first read.
    /// </summary>
    public Style(Style toCopy) {
        this.color = toCopy.color;
        this.pressedColor = toCopy.pressedColor;
        this.backgroundColor = toCopy.backgroundColor;
        this.backgroundPressedColor = toCopy.backgroundPressedColor;
        this.buttonBackgroundElementName = toCopy.buttonBackgroundElementName;
        this.tickElementName = toCopy.tickElementName;
        this.crossElementName = toCopy.crossElementName;
        this.radioElementName = toCopy.radioElementName;
        this.radioSelectedElementName = toCopy.radioSelectedElementName;

        this.arrowUpElementName = toCopy.arrowUpElementName;
        this.arrowRightElementName = toCopy.arrowRightElementName;
        this.arrowDownElementName = toCopy.arrowDownElementName;
        this.arrowLeftElementName = toCopy.arrowLeftElementName;

        this.sliderBackgroundElementName = toCopy.sliderBackgroundElementName;
        this.sliderBarElementName = toCopy.sliderBarElementName;
        this.sliderEndCapLeftElementName = toCopy.sliderEndCapLeftElementName;
        this.sliderEndCapRightElementName = toCopy.sliderEndCapRightElementName;

        this.maximizeElementName = toCopy.maximizeElementName;
        this.minimizeElementName = toCopy.minimizeElementName;

        this.backElementName = toCopy.backElementName;
        this.homeElementName = toCopy.homeElementName;

        this.fontNameNormal = toCopy.fontNameNormal;
        this.fontNameBold = toCopy.fontNameBold;
        this.fontNameItalic = toCopy.fontNameItalic;
        this.fontNameBoldItalic = toCopy.fontNameBoldItalic;
        this.defaultLabelScale = toCopy.defaultLabelScale;
        this.defaultBrowserTextScale = toCopy.defaultBrowserTextScale;
        // The text colors are copied as they are, so a copy of DEFAULT gets the zero colors
        // described above.
        this.textColor = toCopy.textColor;
        this.textDisabledColor = toCopy.textDisabledColor;

        this.browserPreviousPageElementName = toCopy.browserPreviousPageElementName;
        this.browserPreviousPagePressedElementName = toCopy.browserPreviousPagePressedElementName;
        this.browserNextPageElementName = toCopy.browserNextPageElementName;
        this.browserNextPagePressedElementName = toCopy.browserNextPagePressedElementName;
        this.browserPageIndicatorElementName = toCopy.browserPageIndicatorElementName;
        this.browserPageIndicatorPressedElementName = toCopy.browserPageIndicatorPressedElementName;
        this.browserPageIndicatorCurrentElementName = toCopy.browserPageIndicatorCurrentElementName;
        this.browserPageIndicatorCurrentPressedElementName = toCopy.browserPageIndicatorCurrentPressedElementName;

        // The centre indicator names are copied as well, including any null pressed names, so a
        // copy keeps the same null handling needs as its source.
        this.browserPageIndicatorCentreElementName = toCopy.browserPageIndicatorCentreElementName;
        this.browserPageIndicatorCentrePressedElementName = toCopy.browserPageIndicatorCentrePressedElementName;
        this.browserPageIndicatorCentreCurrentElementName = toCopy.browserPageIndicatorCentreCurrentElementName;
        this.browserPageIndicatorCentreCurrentPressedElementName = toCopy.browserPageIndicatorCentreCurrentPressedElementName;

        this.browserPageIndicatorCentreLeftElementName = toCopy.browserPageIndicatorCentreLeftElementName;
        this.browserPageIndicatorCentreRightElementName = toCopy.browserPageIndicatorCentreRightElementName;
        this.browserPageIndicatorCentreCurrentLeftElementName = toCopy.browserPageIndicatorCentreCurrentLeftElementName;
        this.browserPageIndicatorCentreCurrentRightElementName = toCopy.browserPageIndicatorCentreCurrentRightElementName;
    }
}
