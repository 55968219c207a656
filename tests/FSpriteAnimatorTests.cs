/*
 * Steps an animator of three 0.1-second frames by hand and checks the frame its target sprite
 * shows, both for a single play and for a loop.
 */
using Xunit;

public class FSpriteAnimatorTests
{
	private static FSpriteAnimation ThreeFrames()
	{
		// Futile.atlasManager is static, so a fresh one is set before frames are added by name.
		Futile.atlasManager = new FAtlasManager();
		FSpriteAnimation animation = new FSpriteAnimation();
		animation.AddFrame("frame_0", 0.1f);
		animation.AddFrame("frame_1", 0.1f);
		animation.AddFrame("frame_2", 0.1f);
		return animation;
	}

	[Fact]
	public void PlayedOnceHoldsItsLastFrameAndIsFinished()
	{
		FSpriteAnimator animator = new FSpriteAnimator(ThreeFrames(), 1);
		FSprite sprite = new FSprite(animator.GetCurrentFrame());
		animator.target = sprite;

		// At 0.25 s the third frame, which runs from 0.2 to 0.3 s, shows.
		animator.Update(0.25f);
		Assert.False(animator.IsFinished());
		Assert.Equal("frame_2", sprite.element.name);

		animator.Update(1f);
		Assert.True(animator.IsFinished());
		Assert.Equal(2, animator.currentFrameIndex);

		// A finished animator leaves a sprite it shares with another animator alone.
		sprite.SetElementByName("other");
		animator.Update(1f);
		Assert.Equal("other", sprite.element.name);
	}

	[Fact]
	public void LoopingAnimatorWraps()
	{
		FSpriteAnimator animator = new FSpriteAnimator(ThreeFrames());
		FSprite sprite = new FSprite(animator.GetCurrentFrame());
		animator.target = sprite;

		// 0.35 s runs past the 0.3 s end and wraps 0.05 s into frame 0.
		animator.Update(0.25f);
		animator.Update(0.1f);
		Assert.False(animator.IsFinished());
		Assert.Equal(0, animator.currentFrameIndex);
		Assert.Equal("frame_0", sprite.element.name);
	}
}
