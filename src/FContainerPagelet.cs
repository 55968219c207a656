/// <summary>
/// The base of the pagelets that a Browser creates from markup: an FContainer whose children are
/// centred on its origin and which is GetWidth by GetHeight at scale 1.
/// </summary>
public abstract class FContainerPagelet : FContainer, Pagelet {
    protected Style _style;
    protected string _name;
    protected bool _maximized;
    protected SoundPlayer _soundPlayer;
    protected PageletListener _pageletListener;
    protected Browser _browser;

    public FContainerPagelet(Style style) {
        _style = style;
    }

    public string GetName() {
        return _name;
    }

    public void SetName(string name) {
        _name = name;
    }

    /// <summary>
    /// The base takes no parameter; subclasses pick out theirs.
    /// </summary>
    public virtual void SetConfigParameter(string paramName, string paramValue) {
        // Empty.
    }

    public abstract float GetWidth();

    public abstract float GetHeight();

    public float GetAspectRatio() {
        return GetWidth() / GetHeight();
    }

    public void SetScale(float scalingFactor) {
        scale = scalingFactor;
    }

    public void SetPosition(float x, float y) {
        this.x = x;
        this.y = y;
    }

    public virtual void Start() {
        // Empty.
    }

    public virtual void Suspend() {
        // Empty.
    }

    public virtual void Resume() {
        // Empty.
    }

    public virtual void Stop() {
        // Empty.
    }

    public void SetSoundPlayer(SoundPlayer soundPlayer) {
        _soundPlayer = soundPlayer;
    }

    public void SetPageletListener(PageletListener listener) {
        _pageletListener = listener;
    }

    public void SetBrowser(Browser browser) {
        _browser = browser;
    }

    public virtual void SetMaximized(bool maximized) {
        _maximized = maximized;
    }
}
