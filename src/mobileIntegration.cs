/*
 * Links the game to an Android tracker and banner ads through JNI. inicializar must run first: it
 * gets the current Unity activity, builds the tracker, sets up ads only in the lite build, and
 * calls initGame. The tracking and ad calls check their Java references, and the lite flag for
 * ads, so they do nothing before initialization.
 */
using UnityEngine;
using System;

[Serializable]
public class mobileIntegration : UnityEngine.MonoBehaviour {

    // Market URL of the game
    public static string MARKET_URL = "market://details?id=com.melrotia.traincrisis";

    public static AndroidJavaObject androidTracker;
    public static AndroidJavaObject currentActivity;
    public static bool initialized = false;
    public static bool banners_initialized = false;

    public virtual void Start () {
    }

    public const string PREFS_NAME = "StrikerSoccerEuroPrefs";
    public const string ANALYTICS_KEY = "YOUR_ANALYTICS_KEY";
    public const string BANNERS_KEY = "YOUR_BANNERS_KEY";

    public static float ad_time=0f;
    public static bool bannerHidden = false;
    public static bool isLite = false;

	public static void inicializar(string url, bool lite)
	{
		// Later calls do nothing, and the url and lite values they pass are ignored.
		if (!initialized) 
		{
            MARKET_URL = url;
            isLite = lite;
            // Attaches the calling thread to the Java VM before any Java objects are created.
            AndroidJNI.AttachCurrentThread();        
            var actClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
            currentActivity = actClass.GetStatic<AndroidJavaObject>("currentActivity");      
            androidTracker = new AndroidJavaObject("com.melrotia.androidtracker.Alerts", currentActivity,PREFS_NAME,ANALYTICS_KEY);
            if (isLite)
            {
                currentActivity.Call("setupAds",BANNERS_KEY,"TR");
            }
            // initGame has no null check of its own, so it relies on androidTracker being created
            // just above.
            initGame();  
			initialized = true;
		}
	}

    public static void initGame()
    {
        androidTracker.Call("initialize", "Do you like this game?", "If you like this game, please help to support it by rating it.", "Rate it now", "Maybe later", MARKET_URL, "Changelog v.", string.Empty);
    }

    public static void trackPageView(string page) 
    {
        if (androidTracker!=null)
            androidTracker.Call("trackPageView", page);
    }

    public static void trackStop()
    {
        if (androidTracker != null)
            androidTracker.Call("trackStop");
    }

    public virtual void Update () {
    }

    public static void showAd()
    {
        if ((currentActivity!=null)&&(isLite))
        {
            if (!banners_initialized)
            {
                banners_initialized = true;
            }
            // Unscaled real time keeps the banner timer running even when Time.timeScale is zero.
            ad_time = Time.realtimeSinceStartup;
            bannerHidden = false;
            currentActivity.Call("showAd");
        }
    }

    public static void autoHideAd(float time_hide)
    {
        if ((currentActivity != null) && (isLite))
        {
            // For example, if the ad is shown at 10.0 s with time_hide 5, then at 15.2 s elapsed
            // is 5.2 and the ad hides. bannerHidden stops repeated hideAd calls until showAd
            // resets it.
            float elapsed = Time.realtimeSinceStartup - ad_time;
            if (elapsed > time_hide)
            {
                if (!bannerHidden)
                {
                    bannerHidden = true;
                    hideAd();
                }
            }
        }
    }

    public static void hideAd()
    {
        if ((currentActivity != null) && (isLite)) currentActivity.Call("hideAd");
    }

    public static void disableAds()
    {
        if ((currentActivity != null) && (isLite)) currentActivity.Call("disableAds");
    }

    public virtual void Main () {}
}
