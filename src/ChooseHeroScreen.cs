/*
 * Hero selection screen: draws a slate background, gloom, throne and two torches, then four
 * animated hero buttons with name labels, a title, intro text and a back button. Each hero button
 * stores its hero in newGameChosenHeroUnit on the shared singleton before opening a
 * HeroIntroDialog, and the back button returns to the new/load game screen. HandleUpdate advances
 * the torch and hero animations only while no dialog is open, so they freeze behind dialogs. The
 * fields HandleUpdate uses are assigned in CreateAndAddChildren.
 */
using UnityEngine;

public class ChooseHeroScreen : BaseScreen
{	
	/// <summary>
	/// Torch decorations are kept as fields so HandleUpdate can advance their animation each frame.
	/// </summary>
	protected Decoration _torch1;	
	protected Decoration _torch2;
	
	/// <summary>
	/// Each animator drives the background sprite of one hero button.
	/// </summary>
	protected FSpriteAnimator _warlordAnimator;
	protected FSpriteAnimator _shieldmaidenAnimator;
	protected FSpriteAnimator _chaplainAnimator;
	protected FSpriteAnimator _outlawAnimator;
	
	public ChooseHeroScreen()
	{		
	}
	
	public override void Init()
	{
	}
	
	public override void HandleUpdate()
	{	
		float dt = Time.deltaTime;
		
		if (! UndeadInvasionBehaviour.INSTANCE.IsDialogOpen())
		{
			_torch1.Update(dt);	
			_torch2.Update(dt);	
			
			_chaplainAnimator.Update(dt);
			_warlordAnimator.Update(dt);
			_shieldmaidenAnimator.Update(dt);
			_outlawAnimator.Update(dt);
		}
	}
	
	public override void CreateAndAddChildren()		
	{		
		// Eight 64-wide tiles centred from -224 (i = 0) to 224 (i = 7) span -256 to 256.
		for (int i = 0; i < 8; i++)
		{
			FSprite bg = new FSprite("bg_slate_slabs");
			bg.x = -256 + i * 64 + 32;
			AddChild(bg);
		}
			
		// The gloom sprite is stretched 8 by 5 across the slabs and drawn before the throne,
		// torches and buttons, so those stay above it.
		FSprite gloom = new FSprite("gloom");
		gloom.scaleX = 8;
		gloom.scaleY = 5;
		AddChild(gloom);
		
		FSprite kingsThrone = new FSprite("king_throne");
		kingsThrone.x = 20;
		kingsThrone.y = -80;			
		AddChild(kingsThrone);
		
		_torch1 = Decorations.GetTorch();
		_torch1.container.x = -200;
		_torch1.container.y = 120;
		AddChild(_torch1.container);
		
		_torch2 = Decorations.GetTorch();
		_torch2.container.x = 200;
		_torch2.container.y = 120;
		AddChild(_torch2.container);
		
		// Add hero chooser buttons.
		
		_chaplainAnimator = new SporadicRepeatingFSpriteAnimator(UIAnimations.CHAPLAIN_IDLE_SE_ANIMATION, 1.0f, 4.0f);
		// Each button starts with its animator's current frame. The animator then targets the
		// button's background sprite, so later frames replace the button image.
		Button chaplainButton = new BrightenButton(_chaplainAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_chaplainAnimator.target = chaplainButton.backgroundSprite;
		chaplainButton.x = -160;
		chaplainButton.y = -30;
		chaplainButton.SignalRelease += HandleChaplainButtonSignalRelease;		
		AddChild(chaplainButton);
		
		_warlordAnimator = new SporadicRepeatingFSpriteAnimator(UIAnimations.WARLORD_IDLE_ANIMATION, 1.0f, 4.0f);
		Button warlordButton = new BrightenButton(_warlordAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_warlordAnimator.target = warlordButton.backgroundSprite;
		warlordButton.x = -80;
		warlordButton.y = 55;
		warlordButton.SignalRelease += HandleWarlordButtonSignalRelease;		
		AddChild(warlordButton);
		
		_shieldmaidenAnimator = new SporadicRepeatingFSpriteAnimator(UIAnimations.SHIELDMAIDEN_IDLE_ANIMATION, 1.0f, 4.0f);
		Button shieldmaidenButton = new BrightenButton(_shieldmaidenAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_shieldmaidenAnimator.target = shieldmaidenButton.backgroundSprite;
		shieldmaidenButton.x = 20;
		shieldmaidenButton.y = 50;
		shieldmaidenButton.SignalRelease += HandleShieldmaidenButtonSignalRelease;		
		AddChild(shieldmaidenButton);
		
		// The outlaw button is animated with the hunter bow animation.
		_outlawAnimator = new SporadicRepeatingFSpriteAnimator(UIAnimations.HUNTER_BOW_ANIMATION, 1.0f, 4.0f);
		Button outlawButton = new BrightenButton(_outlawAnimator.GetCurrentFrame(), UIConstants.BUTTON_PRESSED_COLOR);
		_outlawAnimator.target = outlawButton.backgroundSprite;
		outlawButton.x = 110;
		outlawButton.y = 0;
		outlawButton.SignalRelease += HandleOutlawButtonSignalRelease;		
		AddChild(outlawButton);
		
		// Add labels.
		
		FLabel chooseHeroLabel = UIConstants.LargeLabel("Choose Your Hero");
		chooseHeroLabel.y = 144;
		AddChild(chooseHeroLabel);
		
		FLabel introLabel = UIConstants.SmallLabel("Ominous rumours of the undead are rife in the Kingdom!\n"
		                                           + "The King summons all the heroes of the land.");
		introLabel.y = 124;
		AddChild(introLabel);
		
		FLabel chaplainLabel = UIConstants.MediumLabel("Chaplain");
		// Each name label copies its button's position and sits 40 units below it, so it follows
		// if the button moves.
		chaplainLabel.x = chaplainButton.x;
		chaplainLabel.y = chaplainButton.y - 40;
		AddChild(chaplainLabel);
		
		FLabel warlordLabel = UIConstants.MediumLabel("Warlord");
		warlordLabel.x = warlordButton.x;
		warlordLabel.y = warlordButton.y - 40;
		AddChild(warlordLabel);
		
		FLabel shieldmaidenLabel = UIConstants.MediumLabel("Shieldmaiden");
		shieldmaidenLabel.x = shieldmaidenButton.x;
		shieldmaidenLabel.y = shieldmaidenButton.y - 40;
		AddChild(shieldmaidenLabel);
		
		FLabel outlawLabel = UIConstants.MediumLabel("Outlaw");
		outlawLabel.x = outlawButton.x;
		outlawLabel.y = outlawButton.y - 40;
		AddChild(outlawLabel);
		
		FLabel unavailableLabel = UIConstants.SmallLabel("(Work in progress)");
		unavailableLabel.x = outlawLabel.x;
		unavailableLabel.y = outlawLabel.y - 15;
		AddChild(unavailableLabel);
		
		// Add footer label.
		
		var tapTheHeroOfYourChoiceLabel = UIConstants.SmallLabel("Tap the hero of your choice...");
		tapTheHeroOfYourChoiceLabel.y = -140;
		AddChild(tapTheHeroOfYourChoiceLabel);		
		
		// Add "back" button.
		
		Button backButton = new BrightenButton("button_round_small", UIConstants.BUTTON_PRESSED_COLOR);
		backButton.x = -240;
		backButton.y = 144;
		backButton.SignalRelease += HandleBackButtonSignalRelease;		
		AddChild(backButton);
		
		// The arrow is a separate sprite at the back button's position, scaled to 0.4 and added
		// after the button so it draws on top.
		FSprite backArrow = new FSprite("arrow_back");
		backArrow.x = backButton.x;
		backArrow.y = backButton.y;
		backArrow.scale = 0.4f;
		AddChild(backArrow);
	}

	protected void HandleBackButtonSignalRelease(Button button)	
	{
		// Returns to the new/load game screen without recording any hero choice.
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.NEW_LOAD_GAME);
	}

	protected void HandleChaplainButtonSignalRelease(Button button)	
	{
		// The hero handlers differ only in the unit constant stored before the intro dialog opens.
		UndeadInvasionBehaviour.INSTANCE.newGameChosenHeroUnit = Units.HERO_CHAPLAIN;
		
		HeroIntroDialog dialog = new HeroIntroDialog();
		UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
	}
	
	protected void HandleWarlordButtonSignalRelease(Button button)	
	{
		UndeadInvasionBehaviour.INSTANCE.newGameChosenHeroUnit = Units.HERO_WARLORD;
		
		HeroIntroDialog dialog = new HeroIntroDialog();
		UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
	}
	
	protected void HandleShieldmaidenButtonSignalRelease(Button button)	
	{
		UndeadInvasionBehaviour.INSTANCE.newGameChosenHeroUnit = Units.HERO_SHIELDMAIDEN;
		
		HeroIntroDialog dialog = new HeroIntroDialog();
		UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
	}
	
	protected void HandleOutlawButtonSignalRelease(Button button)	
	{
		UndeadInvasionBehaviour.INSTANCE.newGameChosenHeroUnit = Units.HERO_OUTLAW;
		
		HeroIntroDialog dialog = new HeroIntroDialog();
		UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
	}
}
