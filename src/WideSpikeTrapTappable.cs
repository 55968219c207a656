/// <summary>
/// A three-part spike strip that, while enabled, repeatedly springs up, hurts every living unit
/// within 1.1 m on either side, and drops again. Update runs one countdown through two phases: down
/// for periodBetweenActivations seconds, then up for a fixed 1 s. Damage is applied only at the
/// moment the spikes rise.
/// </summary>
public class WideSpikeTrapTappable : Tappable {
    protected float _periodBetweenActivations;
    protected float _activationCountdown;
    protected bool _isActivated;

    protected FSprite _leftSprite;
    protected FSprite _middleSprite;
    protected FSprite _rightSprite;

    public WideSpikeTrapTappable(Battlefield battlefield) : base(battlefield) {
        // Empty.
    }

    public override void Init() {
        // Going through the property also restarts the countdown, so the first rise comes 2 s
        // after Init.
        periodBetweenActivations = 2.0f;
    }

    public override void BuildContainer() {
        base.BuildContainer();

        _leftSprite = UIConstants.BattlefieldSprite("decoration_spikes_left_down");
        // The side pieces sit 42 units either side of the centre piece, and all three start in the
        // down pose.
        _leftSprite.x = -42;
        _container.AddChild(_leftSprite);
        _middleSprite = UIConstants.BattlefieldSprite("decoration_spikes_down");
        _container.AddChild(_middleSprite);
        _rightSprite = UIConstants.BattlefieldSprite("decoration_spikes_right_down");
        _rightSprite.x = 42;
        _container.AddChild(_rightSprite);
    }

    public float periodBetweenActivations {
        get { return _periodBetweenActivations; }
        // Assigning a period resets the countdown to it, so a change takes effect from now rather
        // than after the current wait.
        set { _periodBetweenActivations = value; _activationCountdown = value; }
    }

    public override void Update(float seconds) {
        _activationCountdown -= seconds;
        // The countdown is reset rather than carried over, so any time overshooting zero in a
        // frame is dropped. With a period of 2 s and the trap enabled, the spikes rise at 2 s,
        // fall at 3 s, rise at 5 s and fall at 6 s.
        if (_activationCountdown <= 0) {
            if (_isActivated) {
                _isActivated = false;
                _activationCountdown = _periodBetweenActivations;
                SpikesDown();
                _battlefield.PlaySoundAt("sounds/latch_1", _positionInMetres.x, 0.4f);
            }
            else if (_isEnabled) {
                _isActivated = true;
                _activationCountdown = 1.0f;
                // Check if any unit is within area (2.2m wide, i.e. 1.1m left-right).
                for (int i = 0; i < _battlefield.unitList.Count; i++) {
                    // The bounds are inclusive: a trap at x = 5 catches units from 3.9 m to 6.1 m,
                    // and dead units are skipped.
                    if (_battlefield.unitList[i].positionInMetres.x >= _positionInMetres.x - 1.1f
                        && _battlefield.unitList[i].positionInMetres.x <= _positionInMetres.x + 1.1f
                        && !_battlefield.unitList[i].isDead) {
                            // Each unit in range gets a bleed of 40 damage over 3 seconds, plus
                            // 10 bladed damage aimed 0.4 m above its own height.
                            EffectsManager.ApplyBleedingEffect(_battlefield.unitList[i], /*damage*/40, /*duration*/3.0f);
                            _battlefield.unitList[i].TakeHit(
                                /*hitBy*/ null,
                                /*damage*/ 10, 
                                /*attackType*/ UnitAttackType.BLADED, 
                                /*hitYMetres*/ _battlefield.unitList[i].positionInMetres.y + 0.4f);
                    }
                }
                SpikesUp();
                _battlefield.PlaySoundAt("sounds/latch_2", _positionInMetres.x, 0.4f);
                _battlefield.PlaySoundAt("sounds/swords_x_2_hit_scrape_001", _positionInMetres.x, 0.7f);
            }
            else {
                // While disabled, the trap waits a whole period before checking again, so
                // re-enabling it can delay the next rise by up to one period.
                _activationCountdown = _periodBetweenActivations;
            }
        }
    }

    protected void SpikesUp() {
        _leftSprite.SetElementByName("decoration_spikes_left_up");
        _middleSprite.SetElementByName("decoration_spikes_up");
        _rightSprite.SetElementByName("decoration_spikes_right_up");
    }

    protected void SpikesDown() {
        _leftSprite.SetElementByName("decoration_spikes_left_down");
        _middleSprite.SetElementByName("decoration_spikes_down");
        _rightSprite.SetElementByName("decoration_spikes_right_down");
    }
}
