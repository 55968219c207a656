/*
 * A fixed 320 by 240 point dialog whose children are added in draw order: background, browser,
 * close button, then its icon, so the icon draws over the button. Show(parent) adds the dialog and
 * resumes the browser's pagelets; Hide suspends them and removes it. The close button does not
 * hide the dialog itself but passes null to the behaviour's ShowDialog.
 */
using UnityEngine;

/// <summary>
/// A dialog of the dialog layer: a background, a Browser in the dialog style that lays out its
/// content, and a close button at the top right corner.
/// </summary>
public class UndeadInvasionDialog : FContainer, Dialog {
    protected const float WIDTH = 320;
    protected const float HEIGHT = 240;

    protected Style _style;
    protected FSprite _background;
    protected FContainerBrowser _browser;
    protected Button _closeButton;
    protected FSprite _closeButtonIcon;

    public UndeadInvasionDialog() {
        _style = UIConstants.DIALOG_AND_ALERT_STYLE;

        _background = new FSprite("alert");
        // The width and height setters set the scale to WIDTH and HEIGHT over the element's source
        // size, so the background covers 320 by 240 whatever the element's size.
        _background.width = WIDTH;
        _background.height = HEIGHT;
        AddChild(_background);

        _browser = new FContainerBrowser(_style, UndeadInvasionBehaviour.INSTANCE.soundPlayer);
        _browser.SetSize(WIDTH, HEIGHT, 0.1f);
        _browser.SetDefaultFont(_style.fontNameNormal, _style.defaultBrowserTextScale, _style.color);
        AddChild(_browser);

        _closeButton = new ChangeElementButton("button_round_small", "button_round_small_pressed");
        // The sprites are centred on their anchors, so (160, 120) is the background's top right
        // corner.
        _closeButton.x = WIDTH / 2;
        _closeButton.y = HEIGHT / 2;
        _closeButton.SignalRelease += HandleCloseButtonSignalRelease;
        AddChild(_closeButton);

        _closeButtonIcon = new FSprite(_style.crossElementName);
        _closeButtonIcon.x = _closeButton.x;
        _closeButtonIcon.y = _closeButton.y;
        _closeButtonIcon.scale = 0.4f;
        AddChild(_closeButtonIcon);
    }

    public void LoadContent(string markup) {
        _browser.SetContent(markup, true);
    }

    public void LoadContentFromResourcePath(string path) {
        _browser.SetContentFromTextAsset(path, true);
    }

    public float GetWidth() {
        return WIDTH;
    }

    public float GetHeight() {
        return HEIGHT;
    }

    /// <summary>
    /// 320 / 240 gives about 1.33.
    /// </summary>
    public float GetAspectRatio() {
        return WIDTH / HEIGHT;
    }

    public void SetScale(float scalingFactor) {
        scale = scalingFactor;
    }

    public void SetPosition(float x, float y) {
        this.x = x;
        this.y = y;
    }

    public void Show(FContainer parent) {
        parent.AddChild(this);
        Show();
    }

    public void Show() {
        // Show() alone does not add the dialog to a container; Show(parent) does that first.
        isVisible = true;
        _browser.ResumePagelets();
    }

    public void Hide() {
        _browser.SuspendPagelets();
        RemoveFromContainer();
    }

    protected virtual void HandleCloseButtonSignalRelease(Button button) {
        UndeadInvasionBehaviour.INSTANCE.ShowDialog(null);
    }
}
