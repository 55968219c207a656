using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BrowserTests {
	static FContainerBrowser NewBrowser() {
		PlayerLoop.Boot();
		FContainerBrowser browser = new FContainerBrowser(UIConstants.DIALOG_AND_ALERT_STYLE, null);
		browser.SetSize(300, 200, 0.1f);
		return browser;
	}

	static FContainer ShownPage(FContainerBrowser browser) {
		return (FContainer)((FContainer)browser.GetChildAt(0)).GetChildAt(0);
	}

	[Fact]
	public void MarkupLaysOutTextBesideItsFloatedImageAndThePageletItsClassNameNames() {
		FContainerBrowser browser = NewBrowser();
		browser.SetContent("<p>Hold the line</p><img src=\"star_gold\" width=\"20%\" style=\"top_left\"></img>"
			+ "<p>Beside</p><cr><pagelet name=\"time\" classname=\"HeadingPagelet\" label=\"New_Best_Time!\"></pagelet>", true);

		FContainer page = ShownPage(browser);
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
	public void OptionsFileYieldsItsPagelets() {
		FContainerBrowser browser = NewBrowser();
		browser.SetContentFromTextAsset("dialogs/options", true);

		List<string> classNames = new List<string>();
		FContainer page = ShownPage(browser);
		for (int i = 0; i < page.GetChildCount(); i++) {
			classNames.Add(page.GetChildAt(i).GetType().Name);
		}
		Assert.Equal(new[] { "HeadingPagelet", "BloodCheckboxPagelet", "CreditsButtonPagelet", "ExitGameButtonPagelet" }, classNames);
	}

	[Fact]
	public void ContentTallerThanTheBrowserGoesOnPagesThatTheNextArrowTurns() {
		FContainerBrowser browser = NewBrowser();
		browser.SetContent(string.Concat(Enumerable.Repeat("<p>Line</p>", 40)), true);
		Futile.stage.AddChild(browser);
		FContainer firstPage = ShownPage(browser);

		DialogTests.Tap(browser.GetChildAt(2));

		Assert.NotSame(firstPage, ShownPage(browser));
		Assert.Equal("Line", ((FLabel)ShownPage(browser).GetChildAt(0)).text);
	}
}
