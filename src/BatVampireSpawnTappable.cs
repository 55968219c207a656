/// <summary>
/// Spawns a Vampire unit at this object's x every spawnInterval seconds and plays a lead-in before
/// each spawn, driven only by the remaining countdown. The object waits, then a bat sprite swoops
/// in, then a bat-to-vampire morph plays so that it ends as the countdown reaches zero. Spawn rank
/// starts at startingRank and, unless promoteEvery is -1, rises toward maxRank. Init must set the
/// interval, and BuildContainer must create the sprites and animators, before Update runs.
/// </summary>
public class BatVampireSpawnTappable : Tappable
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation MORPHING_ANIMATION;

	protected const int STATE_WAITING = 0;
	protected const int STATE_SWOOPING = 1;
	protected const int STATE_MORPHING = 2;
	protected int _state;

	protected float _spawnInterval;
	protected float _spawnCountdown;
	protected int _startingRank;
	protected int _spawnCount;
	protected int _spawnRank;

	protected FSprite _swoopingBatSprite;
	protected FSpriteAnimator _swoopingBatAnimator;
	protected FSprite _morphingSprite;
	protected FSpriteAnimator _morphingAnimator;

	static BatVampireSpawnTappable()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("bat_swooping_w_0", 2.0f);
		MOVING_ANIMATION.AddFrame("bat_swooping_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame("bat_swooping_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame("bat_swooping_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame("bat_swooping_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame("bat_swooping_w_5", 0.1f);

		MORPHING_ANIMATION = new FSpriteAnimation();
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_0", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_1", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_2", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_3", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_4", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_5", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_6", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_7", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_8", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_9", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_10", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_11", 0.1f);
		MORPHING_ANIMATION.AddFrame("bat_to_vlad_w_12", 0.1f);
	}

	protected int _maxRank = 6;
	protected int _promoteEvery = -1;

	public BatVampireSpawnTappable(Battlefield battlefield) : base(battlefield)
	{
	}

	public override void Init()
	{
		// The property also sets the countdown, so the first vampire arrives one full interval
		// after Init.
		spawnInterval = 5.0f; // At the moment, hardcoded value
	}
	
	public override void SetPositionInMetres(float x, float y)
	{
		_positionInMetres.x = x;
		// The y argument is ignored; Update's swoop path also uses 2.5 as its reference height.
		_positionInMetres.y = 2.5f;

	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();

		_swoopingBatAnimator = new FSpriteAnimator(MOVING_ANIMATION, FAnimatorLoopType.NONE);
		_swoopingBatSprite = UIConstants.BattlefieldSprite(_swoopingBatAnimator.GetCurrentFrame());
		_swoopingBatSprite.isVisible = false;
		_swoopingBatAnimator.target = _swoopingBatSprite;

		_morphingAnimator = new FSpriteAnimator(MORPHING_ANIMATION, FAnimatorLoopType.NONE);
		_morphingSprite = UIConstants.BattlefieldSprite(_morphingAnimator.GetCurrentFrame());
		_morphingSprite.isVisible = false;
		_morphingSprite.y = -40;
		_morphingAnimator.target = _morphingSprite;

		_container.AddChild(_swoopingBatSprite);
		_container.AddChild(_morphingSprite);
	}

	#region Properties
	public float spawnInterval {
		get { 
			return _spawnInterval;
		}
		set {
			_spawnInterval = value;
			_spawnCountdown = value;
		}
	}

	public int startingRank {
		get { 
			return _startingRank;
		}
		set {
			_startingRank = value;  
			// Also resets the current spawn rank, discarding any promotions already made, while
			// _spawnCount keeps its value.
			_spawnRank = value;
		}
	}

	public int maxRank
	{
		get {
			return _maxRank;
		}
		set {
			_maxRank = value;
		}
	}
	
	public int promoteEvery	// This will include promote-at-infinity, -1
	{
		get {
			return _promoteEvery;
		}
		set {
			_promoteEvery = value;
		}
	}
	#endregion
	
	
	public override void Update(float seconds)
	{
		_spawnCountdown -= seconds;
		
		if (_spawnCountdown <= 0) {

			// If constructed with a finite promote rate, find out if required to increment rank
			if (_promoteEvery != -1 && _spawnRank < _maxRank) {
				// Promotion lands on every (promoteEvery + 1)th spawn: with 2 the count goes 1, 2,
				// then 3 > 2, so the third vampire is promoted and the count restarts at 0; with 0
				// every spawn promotes until maxRank.
				_spawnCount++;
				if (_spawnCount > _promoteEvery) {
					_spawnRank++;
					_spawnCount = 0;
				}
			}

			var vampire = new Vampire(battlefield);
			vampire.SetInitialPositionInMetres(positionInMetres.x);
			vampire.weight = 0;
			vampire.SetRank(_spawnRank);
			battlefield.AddUnit(vampire);
			
			// Adding rather than assigning keeps any overshoot, e.g. a countdown of -0.1 with an
			// interval of 5 becomes 4.9.
			_spawnCountdown += _spawnInterval;

			// Reset the morphing animator
			_morphingAnimator.Rewind();
			_morphingSprite.isVisible = false;
			_state = STATE_WAITING;
		} else {

			// Control the state
			if (_state == STATE_SWOOPING && _spawnCountdown < MORPHING_ANIMATION.totalDuration) {
				_swoopingBatAnimator.Rewind();
				_swoopingBatSprite.isVisible = false;
				_morphingSprite.isVisible = true;
				_state = STATE_MORPHING;
			} else if (_state == STATE_WAITING && _spawnCountdown < (MOVING_ANIMATION.totalDuration + MORPHING_ANIMATION.totalDuration)) {
				// Because the swoop check comes first, a frame advances at most one state; if the
				// interval is shorter than both animations together, swooping starts the frame
				// after a spawn, already partway along its path.
				_swoopingBatSprite.isVisible = true;
				_state = STATE_SWOOPING;
			}

			// Update the correct animator
			if (_state == STATE_SWOOPING) {
				// childCountdown falls from the moving animation's total to 0 during the swoop, so
				// animationProgress rises from 0 to that total.
				float childCountdown = _spawnCountdown - MORPHING_ANIMATION.totalDuration;
				float animationProgress = MOVING_ANIMATION.totalDuration - childCountdown;
				_swoopingBatAnimator.SkipToTime(animationProgress);
				
				// The path is linear in time: x goes from 1.5 × total to 0 and ourY from -1 to
				// PATH_Y[1], both scaled by 64 for the sprite; a total of 2.5 starts the bat at
				// 3.75 × 64 = 240.
				float ourX = 1.5f * childCountdown;
				float ourY = (Unit.PATH_Y[1] + 1.0f) * (1.0f - childCountdown / MOVING_ANIMATION.totalDuration) - 1.0f;
				_swoopingBatSprite.x = ourX * 64.0f;
				_swoopingBatSprite.y = (2.5f - ourY) * 64.0f;
			} else if (_state == STATE_MORPHING) {
				// Progress reaches the morph total as the countdown reaches 0, which is the frame
				// the spawn branch hides this sprite.
				float animationProgress = MORPHING_ANIMATION.totalDuration - _spawnCountdown;
				_morphingAnimator.SkipToTime(animationProgress);
			}			
		}
	}
}
