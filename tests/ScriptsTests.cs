using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the scripts share static state, so these tests must not run in parallel.
public class ScriptsTests {
	// What the stand-in prints while the action runs.
	static string Printed(Action action) {
		var console = Console.Out;
		var writer = new StringWriter();
		Console.SetOut(writer);
		// The real console is restored in finally, so a failing action does not leave later output
		// captured.
		try { action(); } finally { Console.SetOut(console); }
		return writer.ToString();
	}

	static string Initialise(bool lite) {
		// Cleared because inicializar does nothing once it has run, as the test of inicializar
		// expects.
		mobileIntegration.initialized = false;
		return Printed(() => mobileIntegration.inicializar("market://url", lite));
	}

	[Fact]
	public void ShowLabelScalesColoursAndResetsAnchor() {
		Screen.width = 1600;
		// Expects the 1600 width to give a GUI scale of 2, and the true flag to select black text
		// centred in the fontATope font.
		Assert.Contains("\"A\" at (400, 100, 800, 200) scale 2 black MiddleCenter font fontATope",
			Printed(() => GuiStaticFunctions.showLabel(400, 100, 800, 200, 120, "A", true)));
		GuiStaticFunctions.default_anchor = TextAnchor.UpperLeft;
		Assert.Contains("white UpperLeft", Printed(() => GuiStaticFunctions.showLabel(0, 0, 9, 9, 120, "B", false)));
		// MiddleCenter again on the third label means default_anchor is expected to apply to one
		// call only.
		Assert.Contains("MiddleCenter", Printed(() => GuiStaticFunctions.showLabel(0, 0, 9, 9, 120, "C", false)));
	}

	[Fact]
	public void MusicSingletonKeepsFirstCopyAndControlsItsAudio() {
		// Runs before this test makes any singleton, checking that the static calls cope when none
		// may exist.
		MyUnitySingleton.pauseMusic();
		MyUnitySingleton.playMusic();
		var first = new GameObject("Music");
		var audio = first.AddComponent<AudioSource>();
		var music = first.AddComponent<MyUnitySingleton>();
		Assert.Same(music, MyUnitySingleton.GetInstance());
		Assert.True(first.dontDestroyOnLoad);
		var second = new GameObject("Music");
		second.AddComponent<MyUnitySingleton>();
		Assert.True(second.destroyed);
		Assert.Same(music, MyUnitySingleton.GetInstance());
		MyUnitySingleton.pauseMusic();
		Assert.False(audio.isPlaying);
		MyUnitySingleton.playMusic();
		Assert.True(audio.isPlaying);
	}

	[Fact]
	public void InicializarRunsOnceAndSetsUpAdsOnlyWhenLite() {
		var printed = Initialise(false);
		Assert.Contains("(com.unity3d.player.UnityPlayer.currentActivity, \"" + mobileIntegration.PREFS_NAME + "\", \"" + mobileIntegration.ANALYTICS_KEY + "\")", printed);
		Assert.Contains(".initialize(\"Do you like this game?\"", printed);
		Assert.Contains("\"Maybe later\", \"market://url\"", printed);
		Assert.DoesNotContain("setupAds", printed);
		Assert.Equal("", Printed(() => mobileIntegration.inicializar("market://other", true)));
		Assert.Equal("market://url", mobileIntegration.MARKET_URL);
		Assert.False(mobileIntegration.isLite);
		Assert.Contains("currentActivity.setupAds(\"YOUR_BANNERS_KEY\", \"TR\")", Initialise(true));
	}

	[Fact]
	public void TrackingIsSentOnlyOnceInitialised() {
		Action track = () => { mobileIntegration.trackPageView("menu"); mobileIntegration.trackStop(); };
		// Cleared so the calls below act as if nothing was initialised, and must print nothing.
		mobileIntegration.androidTracker = null;
		Assert.Equal("", Printed(track));
		Initialise(false);
		var printed = Printed(track);
		Assert.Contains(".trackPageView(\"menu\")", printed);
		Assert.Contains(".trackStop()", printed);
	}

	[Fact]
	public void AdsOnlyInLiteAndAutoHideOnceAfterItsTime() {
		Initialise(false);
		Assert.Equal("", Printed(() => { mobileIntegration.showAd(); mobileIntegration.hideAd(); mobileIntegration.disableAds(); }));
		Initialise(true);
		Assert.Contains("currentActivity.showAd()", Printed(mobileIntegration.showAd));
		Assert.Equal("", Printed(() => mobileIntegration.autoHideAd(5)));
		// Pulling ad_time back by 10 seconds makes the 5-second hide due without waiting. The call
		// after it prints nothing because the ad is already hidden.
		mobileIntegration.ad_time -= 10;
		Assert.Contains("currentActivity.hideAd()", Printed(() => mobileIntegration.autoHideAd(5)));
		Assert.Equal("", Printed(() => mobileIntegration.autoHideAd(5)));
		// Showing the ad again re-arms the auto-hide, so it fires once more once the time is
		// pushed back.
		Printed(mobileIntegration.showAd);
		mobileIntegration.ad_time -= 10;
		Assert.Contains("hideAd()", Printed(() => mobileIntegration.autoHideAd(5)));
		Assert.Contains("currentActivity.disableAds()", Printed(mobileIntegration.disableAds));
	}
}
