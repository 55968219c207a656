/*
 * Plays a four-second intro over a static copy of the village scene, then asks for the home
 * screen. HandleUpdate accumulates elapsed time and derives each overlay from it: a black layer
 * and a gloom layer fade out, and the title fades between 3 and 4 seconds. A loading bar fills in
 * random steps, snaps full after 3 seconds and is then hidden. The blacksmith animation and shared
 * smoke particles run throughout.
 */
using UnityEngine;

public class IntroScreen : BaseScreen
{
	/// <summary>
	/// After this many seconds HandleUpdate requests the home screen.
	/// </summary>
	protected const float INTRO_TIME = 4.0f;
	
	/// <summary>
	/// The black overlay's alpha is this minus elapsed time, so it reaches 0 at 3 seconds.
	/// </summary>
	protected const float BLACK_TIME = 3.0f;
	
	protected const float GLOOM_TIME = 4.0f;
	
	protected const float TITLE_START_TIME = 3.0f;
	
	/// <summary>
	/// Seconds over which the loading bar fills; its proportion is elapsed time divided by this.
	/// </summary>
	protected const float LOADING_TIME = 3.0f;
	
	protected float _elapsedTime;
	
	protected FSpriteAnimatorDecoration _blacksmithDecoration;
	
	protected float _nextSmokeCountdown;
	
	protected FSprite _blackSprite;
	
	protected FSprite _gloomSprite;
	
	protected FSprite _titleSprite;
	
	protected FSprite _loadingBackgroundSprite;
	
	protected ProgressBarFContainer _loadingProgressBar;
	
	public IntroScreen()
	{
	}
	
	override public void Init()
	{
	}
	
	override public void CreateAndAddChildren()
	{
		for (int i = 0; i < 8; i++)
		{
			FSprite dirtyGrassSprite = new FSprite("bg_dirty_grass");
			dirtyGrassSprite.x = -256f + (i * 64f) + 32f;
			
			AddChild(dirtyGrassSprite);
		}
		
		FSprite home1Sprite = new FSprite("home_1");
		home1Sprite.x = -64f;
		AddChild(home1Sprite);

		FSprite home2Sprite = new FSprite("home_2");
		home2Sprite.x = 64f;
		AddChild(home2Sprite);
		
		FSprite home3Sprite = new FSprite("home_3");
		home3Sprite.x = 192f;
		AddChild(home3Sprite);
		
		FSprite wagonSprite = new FSprite("decoration_wagon");
		wagonSprite.x = -10f;
		wagonSprite.y = 120f;
		AddChild(wagonSprite);
		
		FSprite tree12Sprite = new FSprite("decoration_tree_12");
		tree12Sprite.x = 250f;
		tree12Sprite.y = 120f;
		AddChild(tree12Sprite);
		
		// Buildings are plain sprites here rather than buttons, so the intro offers nothing to
		// press.
		FSprite barracksSprite = new FSprite("home_barracks");
		barracksSprite.x = -160f;
		barracksSprite.y = 70f;
		AddChild(barracksSprite);

		FSprite blacksmithSprite = new FSprite("home_blacksmith");
		blacksmithSprite.x = 110f;
		blacksmithSprite.y = 90f;
		AddChild(blacksmithSprite);
		
		FSprite battleSprite = new FSprite("home_battle");
		battleSprite.x = 180f;
		battleSprite.y = -80f;
		AddChild(battleSprite);
		
		_blacksmithDecoration = (FSpriteAnimatorDecoration)Decorations.GetBlacksmith();
		_blacksmithDecoration.container.x = 200f;
		_blacksmithDecoration.container.y = 70f;
		AddChild(_blacksmithDecoration.container);
		
		tree12Sprite = new FSprite("decoration_tree_1");
		tree12Sprite.x = -256f;
		tree12Sprite.y = 15f;
		AddChild(tree12Sprite);
		
		AddChild(UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager);
		
		// Scaled up to cover the scene; it sits above the village and below the gloom, title and
		// loading bar.
		_blackSprite = new FSprite("dialog_layer_background");
		_blackSprite.scale = 33f;
		AddChild(_blackSprite);
		
		_gloomSprite = new FSprite("gloom");
		_gloomSprite.scaleX = 8f;
		_gloomSprite.scaleY = 5f;
		AddChild(_gloomSprite);
		
		_titleSprite = new FSprite("loading_background");
		_titleSprite.y = 30f;
		AddChild(_titleSprite);
		
		_loadingBackgroundSprite = new FSprite("reputation_bar_background");
		_loadingBackgroundSprite.x = 0f;
		_loadingBackgroundSprite.y = -120f;
		AddChild(_loadingBackgroundSprite);
		
		_loadingProgressBar = new ProgressBarFContainer("reputation_bar_", 44);
		_loadingProgressBar.x = _loadingBackgroundSprite.x;
		_loadingProgressBar.y = _loadingBackgroundSprite.y;
		AddChild(_loadingProgressBar);
	}
	
	override public void Start()
	{
		UndeadInvasionBehaviour.INSTANCE.StartMusic("music/a_knights_tale", 0.5f);
	}
	
	override public void HandleUpdate()
	{
		float dt = Time.deltaTime;
		
		_elapsedTime += dt;
		
		// Each update after 4 seconds repeats the request, and the rest of that update still runs
		// after it.
		if (_elapsedTime > INTRO_TIME)
		{
			UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
		}
		
		_blacksmithDecoration.Update(dt);
		
		_nextSmokeCountdown -= dt;
		if (_nextSmokeCountdown <= 0f)
		{
			_nextSmokeCountdown = UnityEngine.Random.Range(0.3f, 0.6f);
			UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager.AddSmokePuff(1, 125f, 105f, 30f, 2f, 70f, 10f);
		}
		UndeadInvasionBehaviour.INSTANCE.homeSceneSmokeParticleManager.Update(dt);
		
		if (_elapsedTime <= BLACK_TIME)
		{
			// The assigned alpha starts near 3 and drops by 1 per second, passing 1 at 2 seconds
			// and reaching 0 at 3 seconds.
			_blackSprite.alpha = BLACK_TIME - _elapsedTime;
		}
		else
		{
			_blackSprite.alpha = 0;
		}
		
		if (_elapsedTime <= GLOOM_TIME)
		{
			_gloomSprite.alpha = GLOOM_TIME - _elapsedTime;
		}
		else
		{
			_gloomSprite.alpha = 0;
		}
		
		if (_elapsedTime > TITLE_START_TIME)
		{
			// The title fades out the same way as the gloom, from 1 at 3 s to 0 at 4 s. Before 3 s
			// it keeps its initial alpha.
			_titleSprite.alpha = GLOOM_TIME - _elapsedTime;
		}
		
		if (_loadingProgressBar.isVisible)
		{
			// The first update after 3 seconds sets the bar full, and the next hides it and its
			// background, after which this block no longer runs. Before that, each update has a
			// 1-in-4 chance, since the integer Range excludes 4, to set the proportion to elapsed
			// / 3, such as 0.5 at 1.5 seconds.
			if (_elapsedTime > LOADING_TIME && _loadingProgressBar.currentProportion < 1.0f)
			{
				_loadingProgressBar.currentProportion = 1.0f;
			}
			else if (_elapsedTime > LOADING_TIME && _loadingProgressBar.currentProportion == 1.0f)
			{
				_loadingBackgroundSprite.isVisible = false;
				_loadingProgressBar.isVisible = false;
			}
			else if (UnityEngine.Random.Range(0, 4) == 0)
			{
				_loadingProgressBar.currentProportion = _elapsedTime / LOADING_TIME;
			}
		}
	}
}
