using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A browser on a fresh Futile stage with the game's font.
/// </summary>
public class BrowserTests : IDisposable {
	Futile _futile = new Futile();
	FContainerBrowser _browser;

	public BrowserTests() {
		_futile.Init(new FutileParams(true, true, false, false));
		Futile.atlasManager.LoadFont(UIConstants.STYLE.fontNameNormal, UIConstants.STYLE.fontNameNormal, "", 0, 0);
		_browser = new FContainerBrowser(UIConstants.DIALOG_AND_ALERT_STYLE, null);
		_browser.SetSize(300, 200, 0.1f);
		Futile.stage.AddChild(_browser);
	}

	public void Dispose() {
		UnityEngine.Object.Destroy(_futile);
	}

	/// <summary>
	/// The page shown, in the browser's first child.
	/// </summary>
	internal static FContainer ShownPage(FContainer browser) {
		return (FContainer)((FContainer)browser.GetChildAt(0)).GetChildAt(0);
	}

	/// <summary>
	/// Taps the stage at the node's origin through the player loop.
	/// </summary>
	internal static void Tap(FNode node) {
		Vector2 point = node.LocalToGlobal(new Vector2(0, 0));
		PlayerLoop.Execute(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", point.x, point.y), TextWriter.Null);
	}

	[Fact]
	public void MarkupLaysOutTextBesideItsFloatedImageAndThePageletItsClassNameNames() {
		_browser.SetContent("<p>Hold the line</p><img src=\"star_gold\" width=\"20%\" style=\"top_left\"></img>"
			+ "<p>Beside</p><cr><pagelet name=\"time\" classname=\"HeadingPagelet\" label=\"New_Best_Time!\"></pagelet>", true);

		FContainer page = ShownPage(_browser);
		FSprite image = (FSprite)page.GetChildAt(1);
		FLabel beside = (FLabel)page.GetChildAt(2);
		HeadingPagelet heading = (HeadingPagelet)page.GetChildAt(3);
		// The content is 240 wide from x = -120: the image takes 20 % of it, the text its right.
		Assert.Equal(48, image.width, 3);
		Assert.Equal(-96, image.x, 3);
		Assert.True(beside.x > image.x + image.width / 2);
		Assert.True(heading.y + heading.GetHeight() / 2 <= image.y - image.height / 2);
		Assert.Equal("time", heading.GetName());
		Assert.Equal("New Best Time!", ((FLabel)heading.GetChildAt(0)).text);
	}

	[Fact]
	public void ContentTallerThanTheBrowserGoesOnPagesThatTheNextArrowTurns() {
		_browser.SetContent(string.Concat(Enumerable.Repeat("<p>Line</p>", 40)), true);
		FContainer firstPage = ShownPage(_browser);

		Tap(_browser.GetChildAt(2));

		Assert.NotSame(firstPage, ShownPage(_browser));
		Assert.Equal("Line", ((FLabel)ShownPage(_browser).GetChildAt(0)).text);
	}
}
