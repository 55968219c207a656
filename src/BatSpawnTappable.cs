/// <summary>
/// Spawns a Bat onto the battlefield at this tappable's x every spawnInterval seconds, can raise
/// the rank of later bats, and plays a swooping bat sprite just before each spawn. One countdown,
/// _spawnCountdown, drives both jobs in Update. Above MOVING_ANIMATION.totalDuration nothing is
/// shown. Below it, the swoop sprite is posed from the time left. At zero the bat is created and
/// the swoop is hidden and rewound. BuildContainer must run before Update, because Update uses the
/// sprite and animator that BuildContainer creates.
/// </summary>
public class BatSpawnTappable : Tappable
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	
	static BatSpawnTappable()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		// The first pose is held for 2 s, then five frames follow at 0.1 s each.
		MOVING_ANIMATION.AddFrame( "bat_swooping_w_0", 2.0f );
		MOVING_ANIMATION.AddFrame( "bat_swooping_w_1", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_swooping_w_2", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_swooping_w_3", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_swooping_w_4", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_swooping_w_5", 0.1f );
	}
	

	protected float _spawnInterval;
	protected float _spawnCountdown;
	protected int _startingRank;
	
	/// <summary>
	/// _spawnCount counts spawns since the last promotion; _spawnRank is the rank the next bat
	/// gets, and it is 0 unless startingRank is set.
	/// </summary>
	protected int _spawnCount;
	protected int _spawnRank;
	
	protected int _maxRank = 6;
	/// <summary>
	/// A value of -1 turns promotion off; _maxRank caps _spawnRank.
	/// </summary>
	protected int _promoteEvery = -1;
	
	protected FSprite _swoopingBatSprite;
	protected FSpriteAnimator _swoopingBatAnimator;

	public BatSpawnTappable(Battlefield battlefield) : base(battlefield)
	{
	}

	public override void Init ()
	{
		// Goes through the property, so the countdown is reset to 5 s as well.
		spawnInterval = 5.0f;
	}
	
	public override void SetPositionInMetres (float x, float y)
	{
		_positionInMetres.x = x;
		// The y argument is ignored and every spawner sits at 2.5 m.
		_positionInMetres.y = 2.5f;
	}
	
	override public void BuildContainer ()
	{
		base.BuildContainer ();
		
		// Built with a loop count of 1; Update never advances it by time and picks frames with
		// SkipToTime instead.
		_swoopingBatAnimator = new FSpriteAnimator(MOVING_ANIMATION,1);
		_swoopingBatSprite = UIConstants.BattlefieldSprite(_swoopingBatAnimator.GetCurrentFrame());
		_swoopingBatSprite.isVisible = false;
		_swoopingBatAnimator.target = _swoopingBatSprite;
		_container.AddChild(_swoopingBatSprite);
	}
	
	public float spawnInterval
	{
		get
		{
			return _spawnInterval;
		}
		set
		{
			_spawnInterval = value;
			// Setting the interval restarts the countdown, so the next bat comes a full interval
			// later.
			_spawnCountdown = value;
		}
	}
	
	public int startingRank
	{
		get
		{
			return _startingRank;
		}
		set
		{
			_startingRank = value;
			// Also resets the current rank, so setting it after promotions restarts promotion from
			// this value.
			_spawnRank = value;
		}
	}
	
	public int maxRank
	{
		get
		{
			return _maxRank;
		}
		set
		{
			_maxRank = value;
		}
	}
	
	public int promoteEvery
	{
		get
		{
			return _promoteEvery;
		}
		set
		{
			_promoteEvery = value;
		}
	}
	
	override public void Update(float seconds)
	{
		// spawn a bat every interval
		_spawnCountdown-=seconds;
		if(_spawnCountdown <= 0)
		{
			// Counting happens before the bat is built, so the spawn that crosses the threshold
			// already gets the new rank. With promoteEvery 6 from rank 0, bats 1–6 are rank 0 and
			// bat 7 is rank 1, so each bump takes promoteEvery + 1 spawns. Counting stops once
			// _spawnRank reaches _maxRank.
			if(_promoteEvery != -1 && _spawnRank < _maxRank)
			{
				// time to promote?
				_spawnCount++;
				if(_spawnCount > _promoteEvery)
				{
					// YES! bump the rank
					_spawnRank++;
					_spawnCount = 0;
				}
			}
			
			Unit monster = new Bat(battlefield);
			monster.SetInitialPositionInMetres(positionInMetres.x);
			monster.weight = 0;
			monster.SetRank(_spawnRank);
			battlefield.AddUnit(monster);
			
			// Adds rather than assigns, so overshoot carries over: a countdown of -0.02 with a 6 s
			// interval becomes 5.98, which keeps the average at one bat per interval.
			_spawnCountdown += _spawnInterval;
			
			// bat swoop animation stuff
			_swoopingBatAnimator.Rewind();
			_swoopingBatSprite.isVisible = false;
		}
		else if (_spawnCountdown < MOVING_ANIMATION.totalDuration)
		{
			_swoopingBatSprite.isVisible = true;
			
			// Time since the swoop began, rising from 0 to totalDuration as the countdown falls to
			// 0.
			float loopTime = MOVING_ANIMATION.totalDuration - _spawnCountdown;
			
			_swoopingBatAnimator.SkipToTime(loopTime);
			
			float x = 1.5f * _spawnCountdown; // equation of a line!
			// x shrinks linearly to 0 at the spawn moment; y runs from -1 when the countdown
			// equals totalDuration up to Unit.PATH_Y[1] when it reaches 0.
			float y = (Unit.PATH_Y[1]+1.0f) * (1.0f - _spawnCountdown / MOVING_ANIMATION.totalDuration) - 1.0f;
			_swoopingBatSprite.x = x * Futile.pixelsPerTileOnRetinaDisplay;
			// Converts metres to pixels and flips y around 2.5, so a larger y draws lower: the
			// swoop starts 3.5 tiles up and ends 2.5 - PATH_Y[1] tiles up.
			_swoopingBatSprite.y = (2.5f-y) * Futile.pixelsPerTileOnRetinaDisplay;
		}
	}
}
