// The start: does the engine's part on the stand-in, then calls what the game's scripts call.
using System;
using System.Threading;
using UnityEngine;

Screen.width = 1600;

GameObject LoadScene() {
	var music = new GameObject("Music");
	music.AddComponent<AudioSource>().Play();
	music.AddComponent<MyUnitySingleton>();
	new GameObject("Penalty").AddComponent<penaltyScene>();
	return music;
}
var first = LoadScene();
// The second load adds a second singleton, which is expected to destroy its own object so that the
// first load's music is kept.
var second = LoadScene();
Console.WriteLine("Music kept: " + (MyUnitySingleton.GetInstance().gameObject == first ? "first" : "second") + " load's; second destroyed: " + second.destroyed);

MyUnitySingleton.pauseMusic();
MyUnitySingleton.playMusic();

GuiStaticFunctions.showLabel(400, 100, 800, 200, 120, "Goal!", true);
GuiStaticFunctions.default_anchor = TextAnchor.UpperLeft;
GuiStaticFunctions.showLabel(0, 0, 400, 100, 60, "Score 1 - 0", false);

mobileIntegration.inicializar("market://details?id=example.game", true);
mobileIntegration.trackPageView("penalty");
mobileIntegration.showAd();
mobileIntegration.autoHideAd(0.5f);
// Waits past the 0.5 seconds given, so the second autoHideAd call comes after the ad time, unlike
// the first.
Thread.Sleep(600);
mobileIntegration.autoHideAd(0.5f);
mobileIntegration.disableAds();
mobileIntegration.trackStop();
