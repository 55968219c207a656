/// <summary>
/// A battlefield switch that turns another Tappable on and off. Each tap flips its state, sets the
/// target's isEnabled to match, and plays a nine-frame lever animation on the button sprite,
/// forwards for on and backwards for off. The target must be assigned before the first tap. Update
/// must be called every frame to advance both lever animators and a decorative twinkle.
/// </summary>
public class TappableSwitch : Tappable {
    protected static FSpriteAnimation ON_ANIMATION;
    protected static FSpriteAnimation OFF_ANIMATION;

    protected bool _isOn;
    protected Button _button;
    protected FSpriteAnimator _switchOnAnimator;
    protected FSpriteAnimator _switchOffAnimator;
    protected FSpriteAnimator _twinkleAnimator;
    protected FSprite _twinkleSprite;

    protected Tappable _target;

    static TappableSwitch() {
        // Each animation has 9 frames at 0.05 s, so a full throw takes 0.45 s. OFF is ON in
        // reverse, and each ends on the frame that shows its new state.
        ON_ANIMATION = new FSpriteAnimation();
        ON_ANIMATION.AddFrame("decoration_switch_0", 0.05f);
        ON_ANIMATION.AddFrame("decoration_switch_1", 0.05f);
        ON_ANIMATION.AddFrame("decoration_switch_2", 0.05f);
        ON_ANIMATION.AddFrame("decoration_switch_3", 0.05f);
        ON_ANIMATION.AddFrame("decoration_switch_4", 0.05f);
        ON_ANIMATION.AddFrame("decoration_switch_5", 0.05f);
        ON_ANIMATION.AddFrame("decoration_switch_6", 0.05f);
        ON_ANIMATION.AddFrame("decoration_switch_7", 0.05f);
        ON_ANIMATION.AddFrame("decoration_switch_8", 0.05f);

        OFF_ANIMATION = new FSpriteAnimation();
        OFF_ANIMATION.AddFrame("decoration_switch_8", 0.05f);
        OFF_ANIMATION.AddFrame("decoration_switch_7", 0.05f);
        OFF_ANIMATION.AddFrame("decoration_switch_6", 0.05f);
        OFF_ANIMATION.AddFrame("decoration_switch_5", 0.05f);
        OFF_ANIMATION.AddFrame("decoration_switch_4", 0.05f);
        OFF_ANIMATION.AddFrame("decoration_switch_3", 0.05f);
        OFF_ANIMATION.AddFrame("decoration_switch_2", 0.05f);
        OFF_ANIMATION.AddFrame("decoration_switch_1", 0.05f);
        OFF_ANIMATION.AddFrame("decoration_switch_0", 0.05f);
    }

    public TappableSwitch(Battlefield battlefield, bool isOn = false) : base(battlefield) {
        _isOn = isOn;
        if (_isOn) {
            _button.backgroundSprite.SetElementByName("decoration_switch_8");
        }
    }

    public Tappable target {
        get { return _target; }
        set { _target = value; }
    }

    public override void Init() {
        // Empty.
    }

    public override void BuildContainer() {
        base.BuildContainer();

        // The initial frame matches the starting state: frame 8 for on, frame 0 for off.
        if (_isOn) {
            _button = new BrightenButton("decoration_switch_8", UIConstants.BUTTON_PRESSED_COLOR);
        }
        else {
            _button = new BrightenButton("decoration_switch_0", UIConstants.BUTTON_PRESSED_COLOR);
        }
        _button.SignalRelease += OnSignalRelease;
        // Both animators drive the same background sprite, so both start skipped to their end and
        // neither plays until a tap rewinds one.
        _switchOnAnimator = new FSpriteAnimator(ON_ANIMATION, 1);
        _switchOnAnimator.SkipToEnd();
        _switchOnAnimator.target = _button.backgroundSprite;
        _switchOffAnimator = new FSpriteAnimator(OFF_ANIMATION, 1);
        _switchOffAnimator.SkipToEnd();
        _switchOffAnimator.target = _button.backgroundSprite;

        container.AddChild(_button);

        _twinkleAnimator = new FSpriteAnimator(UIConstants.TWINKLE_ANIMATION);
        _twinkleSprite = UIConstants.BattlefieldSprite(_twinkleAnimator.GetCurrentFrame());
        _twinkleSprite.x = 8;
        _twinkleSprite.y = -3;
        _twinkleAnimator.target = _twinkleSprite;
        container.AddChild(_twinkleSprite);
    }

    public void OnSignalRelease(Button button) {
        _isOn = !_isOn;
        // Rewinding one animator and skipping the other to its end leaves only one of them playing
        // on the shared sprite, even if a tap lands mid-animation.
        if (_isOn) {
            _target.isEnabled = true;
            _switchOnAnimator.Rewind();
            _switchOffAnimator.SkipToEnd();
        }
        else {
            _target.isEnabled = false;
            _switchOffAnimator.Rewind();
            _switchOnAnimator.SkipToEnd();
        }
    }

    /// <summary>
    /// All animation is advanced here; the switch state itself changes only in OnSignalRelease.
    /// </summary>
    public override void Update(float seconds) {
        _switchOnAnimator.Update(seconds);
        _switchOffAnimator.Update(seconds);
        _twinkleAnimator.Update(seconds);
    }
}
