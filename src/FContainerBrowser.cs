using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The Browser of the dialogs. Its origin is the centre of its size, and it lays out its document
/// from the top of the box inside the margins: runs of text wrap into lines of labels, and images
/// and pagelets are scaled to their "width" share of the box and either take a row of their own,
/// centred ("centre", the default), or float at the left or right ("top_left", "top_right") with
/// the text beside them until a <cr>. A <br> adds an empty line. Content taller than the box goes
/// on further pages, which the style's page arrows turn, round from the last to the first.
/// </summary>
public class FContainerBrowser : FContainer, Browser, PageletListener {
    /// <summary>
    /// The space between a floated box and the text beside it, and below each run of text.
    /// </summary>
    protected const float GAP = 4;

    protected Style _style;
    protected SoundPlayer _soundPlayer;
    protected string _fontName;
    protected float _textScale;
    protected Color _textColor;
    protected float _height;
    protected float _left;
    protected float _top;
    protected float _right;
    protected float _bottom;

    protected BrowserDocument _document;
    protected List<FContainerPagelet> _pagelets = new List<FContainerPagelet>();
    protected List<FContainer> _pages = new List<FContainer>();
    protected FContainer _pageLayer = new FContainer();
    protected int _pageIndex;

    // Layout state: the depth below _top of the next row, the height of a line of text, and the
    // room that a floated box takes from the rows beside it, down to the depth _floatBottom.
    protected float _y;
    protected float _lineHeight;
    protected float _floatBottom;
    protected float _floatLeftInset;
    protected float _floatRightInset;

    public FContainerBrowser(Style style, SoundPlayer soundPlayer) {
        _style = style;
        _soundPlayer = soundPlayer;
        SetDefaultFont(style.fontNameNormal, style.defaultBrowserTextScale, style.textColor);
    }

    public void SetDefaultFont(string defaultFontName) {
        _fontName = defaultFontName;
    }

    public void SetDefaultFont(string defaultFontName, float defaultTextScale, Color defaultTextColor) {
        _fontName = defaultFontName;
        _textScale = defaultTextScale;
        _textColor = defaultTextColor;
    }

    public void SetSize(float width, float height) {
        SetSize(width, height, 0, 0, 0, 0);
    }

    public void SetSize(float width, float height, float marginFraction) {
        SetSize(width, height, marginFraction, marginFraction, marginFraction, marginFraction);
    }

    /// <summary>
    /// The left and right margins are fractions of the width, the top and bottom ones of the
    /// height.
    /// </summary>
    public void SetSize(float width, float height,
            float leftMarginFraction, float topMarginFraction,
            float rightMarginFraction, float bottomMarginFraction) {
        _height = height;
        _left = width * (leftMarginFraction - 0.5f);
        _right = width * (0.5f - rightMarginFraction);
        _top = height * (0.5f - topMarginFraction);
        _bottom = height * (bottomMarginFraction - 0.5f);
    }

    public void SetContent(string markupContent, bool updateLayout = false) {
        SetContent(new BrowserDocument(markupContent), updateLayout);
    }

    public void SetContentFromTextAsset(string textAssetResourceId, bool updateLayout = false) {
        SetContent(Resources.Load<TextAsset>(textAssetResourceId).text, updateLayout);
    }

    /// <summary>
    /// The pagelets of the document are created and started here, once, and those of the content
    /// it replaces are stopped.
    /// </summary>
    public void SetContent(BrowserDocument document, bool updateLayout = false) {
        foreach (Pagelet pagelet in _pagelets) {
            pagelet.Stop();
        }
        _pagelets.Clear();
        _document = document;
        foreach (Dictionary<string, string> element in document.elements) {
            if (element["tag"] == "pagelet") {
                _pagelets.Add(CreatePagelet(element));
            }
        }
        if (updateLayout) {
            UpdateLayout();
        }
    }

    /// <summary>
    /// Creates a pagelet of the class that "classname" names and hands it every other attribute
    /// but its name, with the value as written.
    /// </summary>
    protected FContainerPagelet CreatePagelet(Dictionary<string, string> element) {
        FContainerPagelet pagelet = (FContainerPagelet)Activator.CreateInstance(Type.GetType(element["classname"]));
        pagelet.SetName(element["name"]);
        foreach (KeyValuePair<string, string> attribute in element) {
            if (attribute.Key != "tag" && attribute.Key != "name" && attribute.Key != "classname") {
                pagelet.SetConfigParameter(attribute.Key, attribute.Value);
            }
        }
        pagelet.SetSoundPlayer(_soundPlayer);
        pagelet.SetPageletListener(this);
        pagelet.SetBrowser(this);
        pagelet.SetMaximized(false);
        pagelet.Start();
        return pagelet;
    }

    public void UpdateLayout() {
        RemoveAllChildren();
        AddChild(_pageLayer);
        _pages.Clear();
        AddPage();
        _lineHeight = new FLabel(_fontName, "A").textRect.height * _textScale;
        int pageletIndex = 0;
        foreach (Dictionary<string, string> element in _document.elements) {
            string tag = element["tag"];
            if (tag == "p") {
                AddText(element["text"]);
            }
            else if (tag == "br") {
                _y += _lineHeight;
            }
            else if (tag == "cr") {
                _y = Math.Max(_y, _floatBottom);
            }
            else if (tag == "img") {
                FSprite sprite = new FSprite(element["src"]);
                float scale = GetScale(element, sprite.width);
                Vector2 position = Place(element, sprite.width * scale, sprite.height * scale);
                sprite.scale = scale;
                sprite.x = position.x;
                sprite.y = position.y;
                _pages[_pages.Count - 1].AddChild(sprite);
            }
            else if (tag == "pagelet") {
                FContainerPagelet pagelet = _pagelets[pageletIndex++];
                float scale = GetScale(element, pagelet.GetWidth());
                Vector2 position = Place(element, pagelet.GetWidth() * scale, pagelet.GetHeight() * scale);
                pagelet.SetScale(scale);
                pagelet.SetPosition(position.x, position.y);
                _pages[_pages.Count - 1].AddChild(pagelet);
            }
        }
        if (_pages.Count > 1) {
            AddPageArrow(_left, _style.browserPreviousPageElementName, _style.browserPreviousPagePressedElementName, _pages.Count - 1);
            AddPageArrow(_right, _style.browserNextPageElementName, _style.browserNextPagePressedElementName, 1);
        }
        ShowPage(0);
    }

    protected void AddPage() {
        _pages.Add(new FContainer());
        _y = 0;
        _floatBottom = 0;
    }

    /// <summary>
    /// Moves a row of the given height that the page has no room for to a new page, unless the
    /// page is still empty.
    /// </summary>
    protected void StartRow(float height) {
        if (_y > 0 && _y + height > _top - _bottom) {
            AddPage();
        }
    }

    /// <summary>
    /// Wraps the text into lines of labels, each as long as its row has room for.
    /// </summary>
    protected void AddText(string text) {
        FLabel line = null;
        float room = 0;
        foreach (string word in text.Split(' ')) {
            if (line != null) {
                string shorter = line.text;
                line.text = shorter + " " + word;
                if (line.textRect.width * _textScale <= room) {
                    continue;
                }
                line.text = shorter;
            }
            StartRow(_lineHeight);
            bool isBesideFloat = _y < _floatBottom;
            line = new FLabel(_fontName, word);
            line.scale = _textScale;
            line.color = _textColor;
            line.anchorX = 0;
            line.anchorY = 1;
            line.x = _left + (isBesideFloat ? _floatLeftInset : 0);
            line.y = _top - _y;
            room = _right - (isBesideFloat ? _floatRightInset : 0) - line.x;
            _pages[_pages.Count - 1].AddChild(line);
            _y += _lineHeight;
        }
        _y += GAP;
    }

    /// <summary>
    /// The scale that gives a box of the given width its "width" share (a percentage) of the row,
    /// or 1 without one.
    /// </summary>
    protected float GetScale(Dictionary<string, string> element, float width) {
        string share;
        return element.TryGetValue("width", out share) ? float.Parse(share.TrimEnd('%')) / 100 * (_right - _left) / width : 1;
    }

    /// <summary>
    /// Returns the centre of a box of the given size, placed by its "style" attribute below any
    /// earlier floated box.
    /// </summary>
    protected Vector2 Place(Dictionary<string, string> element, float width, float height) {
        string styleName;
        ElementStyle style = element.TryGetValue("style", out styleName)
                ? (ElementStyle)Enum.Parse(typeof(ElementStyle), styleName, true) : ElementStyle.CENTRE;
        _y = Math.Max(_y, _floatBottom);
        StartRow(height);
        Vector2 position = new Vector2((_left + _right) / 2, _top - _y - height / 2);
        if (style == ElementStyle.CENTRE) {
            _y += height;
        }
        else {
            _floatBottom = _y + height;
            _floatLeftInset = (style == ElementStyle.TOP_LEFT) ? width + GAP : 0;
            _floatRightInset = (style == ElementStyle.TOP_RIGHT) ? width + GAP : 0;
            position.x = (style == ElementStyle.TOP_LEFT) ? _left + width / 2 : _right - width / 2;
        }
        return position;
    }

    /// <summary>
    /// Adds an arrow at the bottom edge that turns the given number of pages on, round to the
    /// first.
    /// </summary>
    protected void AddPageArrow(float x, string upElementName, string downElementName, int pageStep) {
        Button button = new ChangeElementButton(upElementName, downElementName);
        button.x = x;
        button.y = -_height / 2;
        button.SignalRelease += (b) => ShowPage((_pageIndex + pageStep) % _pages.Count);
        AddChild(button);
    }

    protected void ShowPage(int pageIndex) {
        _pageIndex = pageIndex;
        _pageLayer.RemoveAllChildren();
        _pageLayer.AddChild(_pages[pageIndex]);
    }

    public void SuspendPagelets() {
        foreach (Pagelet pagelet in _pagelets) {
            pagelet.Suspend();
        }
    }

    public void ResumePagelets() {
        foreach (Pagelet pagelet in _pagelets) {
            pagelet.Resume();
        }
    }

    /// <summary>
    /// Maximizing one pagelet minimizes all the others.
    /// </summary>
    public void RequestMaximize(Pagelet pagelet) {
        foreach (Pagelet other in _pagelets) {
            other.SetMaximized(other == pagelet);
        }
    }

    public void RequestMinimize(Pagelet pagelet) {
        pagelet.SetMaximized(false);
    }
}
