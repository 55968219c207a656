/// <summary>
/// A catacomb entrance that adds a zombie on path 0 every spawnInterval seconds. Between spawns, it
/// animates a walking zombie sprite moving from the entrance toward path 0's height, arriving as
/// the next zombie spawns.
/// </summary>
public class ZombieCatacombsTappable : Tappable {
    protected static FSpriteAnimation MOVING_ANIMATION;

    protected float _spawnInterval;
    protected float _spawnCountdown;

    protected FSprite _emergingZombieSprite;
    protected FSpriteAnimator _emergingZombieAnimator;

    static ZombieCatacombsTappable() {
        MOVING_ANIMATION = new FSpriteAnimation();
        MOVING_ANIMATION.AddFrame("red_zombie_moving_s_0", 0.1f);
        MOVING_ANIMATION.AddFrame("red_zombie_moving_s_1", 0.1f);
        MOVING_ANIMATION.AddFrame("red_zombie_moving_s_2", 0.1f);
        MOVING_ANIMATION.AddFrame("red_zombie_moving_s_3", 0.1f);
        MOVING_ANIMATION.AddFrame("red_zombie_moving_s_4", 0.1f);
        MOVING_ANIMATION.AddFrame("red_zombie_moving_s_5", 0.1f);
        MOVING_ANIMATION.AddFrame("red_zombie_moving_s_6", 0.1f);
        MOVING_ANIMATION.AddFrame("red_zombie_moving_s_7", 0.1f);
    }

    public ZombieCatacombsTappable(Battlefield battlefield) : base(battlefield) {
        // Empty.
    }

    public override void Init() {
        // Five seconds between spawns; the setter also restarts the countdown.
        spawnInterval = 5;
    }

    public override void BuildContainer() {
        base.BuildContainer();

        _emergingZombieAnimator = new FSpriteAnimator(MOVING_ANIMATION);
        _emergingZombieSprite = UIConstants.BattlefieldSprite(_emergingZombieAnimator.GetCurrentFrame());
        _emergingZombieSprite.x = 16.64f;
        _emergingZombieAnimator.target = _emergingZombieSprite;
        _container.AddChild(_emergingZombieSprite);
        
        FSprite zombieEntrance = UIConstants.BattlefieldSprite("decoration_mine_entrance");
        zombieEntrance.y = 15;
        _container.AddChild(zombieEntrance);
    }

    public float spawnInterval {
        get { return _spawnInterval; }
        set { _spawnInterval = value; _spawnCountdown = value; }
    }
    
    public override void Update(float seconds) {
        _spawnCountdown -= seconds;
        
        // A while loop rather than an if, so a long frame spawns every zombie that is due and
        // keeps the leftover time. With an interval of 5 and a countdown of 1, a 12 s frame goes
        // to -11, then -6, -1 and 4 after three spawns. spawnInterval must stay above zero for the
        // loop to end.
        while (_spawnCountdown <= 0) {
            // Start a new zombie.
            Zombie zombie = new Zombie(battlefield);
            // 0.26f metres along (16.64 pixels along). At 64 pixels per metre.
            zombie.SetInitialPositionInMetres(positionInMetres.x + 0.26f);
            zombie.path = 0;
            zombie.weight = 0;
            battlefield.AddUnit(zombie);
            
            _spawnCountdown += _spawnInterval;
        }
        
        // Progress runs from 1 just after a spawn to 0 at the next one. This means (1 - progress)
        // scales the sprite's offset from 0 up to the full distance between this tappable's y and
        // path 0's y; halfway through, the sprite sits at half that distance.
        float emergenceProgress = _spawnCountdown / _spawnInterval;
        _emergingZombieAnimator.Update(seconds);
        
        float heightFromGround = Unit.PATH_Y[0] - positionInMetres.y;
        float heightAboveGround = (1.0f - emergenceProgress) * heightFromGround;
        _emergingZombieSprite.y = -(heightAboveGround * 64f) + 40;
    }
}
