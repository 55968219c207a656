/*
 * Drives a button with touch commands through the player loop on a fresh Futile stage for each
 * test, reading its state from the background element name and from its release count.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Buttons on a fresh Futile stage, touched through the player loop's commands and Futile's touch
/// manager, as the game is.
/// </summary>
public class ButtonTests
{
	private static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			PlayerLoop.Execute(command, TextWriter.Null);
		}
	}

	/// <summary>
	/// The finally block destroys the stage even when an assertion throws, so no test inherits
	/// another's.
	/// </summary>
	private static void WithButtonOnStage(System.Action<Button> test)
	{
		Futile futile = new Futile();
		try
		{
			futile.Init(new FutileParams(true, true, false, false));
			Button button = new ChangeElementButton("up", "down");
			button.x = 100;
			Futile.stage.AddChild(button);
			test(button);
		}
		finally
		{
			Object.Destroy(futile);
		}
	}

	[Fact]
	public void ReleasesOnlyForATouchThatEndsInside()
	{
		WithButtonOnStage(button =>
		{
			int releaseCount = 0;
			button.SignalRelease += b => releaseCount++;

			Run("down 110 0");
			Assert.Equal("down", button.backgroundSprite.element.name);
			Run("move 200 0");
			Assert.Equal("up", button.backgroundSprite.element.name);
			// Coming back inside while still held shows the down element again without a new
			// press.
			Run("move 90 5");
			Assert.Equal("down", button.backgroundSprite.element.name);
			Run("up 90 5");
			Assert.Equal(1, releaseCount);
			Assert.Equal("up", button.backgroundSprite.element.name);

			// Starting inside and ending outside, or the reverse, adds no release.
			Run("down 100 0", "move 200 0", "up 200 0");
			Run("down 0 0", "move 100 0", "up 100 0");
			Assert.Equal(1, releaseCount);
		});
	}

	[Fact]
	public void DisabledOrHiddenButtonCatchesNoTouch()
	{
		WithButtonOnStage(button =>
		{
			int releaseCount = 0;
			button.SignalRelease += b => releaseCount++;

			button.isEnabled = false;
			Run("tap 100 0");
			Assert.Equal(0, releaseCount);

			button.isEnabled = true;
			FContainer layer = new FContainer();
			Futile.stage.AddChild(layer);
			layer.AddChild(button);
			// Only the parent layer is hidden, not the button itself.
			layer.isVisible = false;
			Run("down 100 0");
			Assert.Equal("up", button.backgroundSprite.element.name);
			Run("up 100 0");
			Assert.Equal(0, releaseCount);
		});
	}
}
