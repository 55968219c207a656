/// <summary>
/// Holds the shared frame lists for animated decorations and builds ready-to-use decorations from
/// them. The static constructor fills all four FSpriteAnimation fields once, before any of them is
/// read. Each factory wraps one of them in a new FSpriteAnimatorDecoration, so torches share a
/// frame list but each gets its own animator and sprite. The torch factories start at a random
/// frame. The blacksmith is driven by a SporadicRepeatingFSpriteAnimator. FOUNTAIN_ANIMATION has no
/// factory here; FountainDecoration reads it directly.
/// </summary>
public class Decorations
{
	public static FSpriteAnimation TORCH_ANIMATION;
	public static FSpriteAnimation TORCH_NIGHT_ANIMATION;
	public static FSpriteAnimation BLACKSMITH_ANIMATION;
	public static FSpriteAnimation FOUNTAIN_ANIMATION;

	static Decorations()
	{
		TORCH_ANIMATION = new FSpriteAnimation();
		// 17 frames at 0.1 s each, indices 0 to 16.
		TORCH_ANIMATION.AddFrame( "torchstand_0", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_1", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_2", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_3", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_4", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_5", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_6", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_7", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_8", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_9", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_10", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_11", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_12", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_13", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_14", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_15", 0.1f );
		TORCH_ANIMATION.AddFrame( "torchstand_16", 0.1f );
		
		TORCH_NIGHT_ANIMATION = new FSpriteAnimation();
		// Same 17-frame, 0.1 s layout as the day torch, using the night images.
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_0", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_1", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_2", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_3", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_4", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_5", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_6", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_7", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_8", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_9", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_10", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_11", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_12", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_13", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_14", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_15", 0.1f );
		TORCH_NIGHT_ANIMATION.AddFrame( "torchstand_night_16", 0.1f );
		
		BLACKSMITH_ANIMATION = new FSpriteAnimation();
		// Nine frames at 0.05 s each; the fountain below uses the same layout.
		BLACKSMITH_ANIMATION.AddFrame( "smith_working_sw_0", 0.05f );
		BLACKSMITH_ANIMATION.AddFrame( "smith_working_sw_1", 0.05f );
		BLACKSMITH_ANIMATION.AddFrame( "smith_working_sw_2", 0.05f );
		BLACKSMITH_ANIMATION.AddFrame( "smith_working_sw_3", 0.05f );
		BLACKSMITH_ANIMATION.AddFrame( "smith_working_sw_4", 0.05f );
		BLACKSMITH_ANIMATION.AddFrame( "smith_working_sw_5", 0.05f );
		BLACKSMITH_ANIMATION.AddFrame( "smith_working_sw_6", 0.05f );
		BLACKSMITH_ANIMATION.AddFrame( "smith_working_sw_7", 0.05f );
		BLACKSMITH_ANIMATION.AddFrame( "smith_working_sw_8", 0.05f );
		
		FOUNTAIN_ANIMATION = new FSpriteAnimation();
		FOUNTAIN_ANIMATION.AddFrame( "decoration_fountain_0", 0.05f );
		FOUNTAIN_ANIMATION.AddFrame( "decoration_fountain_1", 0.05f );
		FOUNTAIN_ANIMATION.AddFrame( "decoration_fountain_2", 0.05f );
		FOUNTAIN_ANIMATION.AddFrame( "decoration_fountain_3", 0.05f );
		FOUNTAIN_ANIMATION.AddFrame( "decoration_fountain_4", 0.05f );
		FOUNTAIN_ANIMATION.AddFrame( "decoration_fountain_5", 0.05f );
		FOUNTAIN_ANIMATION.AddFrame( "decoration_fountain_6", 0.05f );
		FOUNTAIN_ANIMATION.AddFrame( "decoration_fountain_7", 0.05f );
		FOUNTAIN_ANIMATION.AddFrame( "decoration_fountain_8", 0.05f );
	}
	
	public Decorations ()
	{
	}
	
	public static Decoration GetTorch()
	{
		FSpriteAnimatorDecoration tdecoration = new FSpriteAnimatorDecoration(TORCH_ANIMATION);
		// Random.Range with int arguments excludes the upper bound, so this picks one of frames
		// 0–16, and torches placed together flicker out of step.
		tdecoration.animator.SkipToFrame(UnityEngine.Random.Range(0,TORCH_ANIMATION.GetFrameCount()));
		return tdecoration;
	}
	
	public static Decoration GetTorchNight()
	{
		FSpriteAnimatorDecoration tdecoration = new FSpriteAnimatorDecoration(TORCH_NIGHT_ANIMATION);
		// Same random start frame as GetTorch, over the night frames.
		tdecoration.animator.SkipToFrame(UnityEngine.Random.Range(0,TORCH_NIGHT_ANIMATION.GetFrameCount()));
		return tdecoration;
	}
	
	public static Decoration GetBlacksmith()
	{
		// Passing an animator selects the first FSpriteAnimatorDecoration constructor, so the
		// loopCount default of -1 does not apply here.
		return new FSpriteAnimatorDecoration(new SporadicRepeatingFSpriteAnimator(BLACKSMITH_ANIMATION, 0.0f, 1.0f));
	}
}
