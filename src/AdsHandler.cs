using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class AdsHandler{
	
	private static AdsHandler instance;

	public bool FirstTimeFlag = false;

	public string lcHeyzapAndAdmobScene;
	public string lcCbAndLBIntstlScene;
	public string lcLeadboltAlertScene;

	public string lcIPAdmobBanner;
	public string lcIPAdmobIntstl;
	public string lcIPCbAppId;
	public string lcIPCbSigId;
	public string lcIPLbAlert;
	public string lcIPLbIntstl;
	public string lcIPFlurry;

	public string lcGPAdmobBanner;
	public string lcGPAdmobIntstl;
	public string lcGPCbAppId;
	public string lcGPCbAppSig;
	public string lcGPLbAlert;
	public string lcGPLbIntstl;
	public string lcGPFlurry;

	public string lcHeyzapPubId;
	public GoogleAnalyticsV3 lcGoogleAnalytics;


	/// <summary>
	/// AdsController toggles these to rotate ads. Both pairs start false, so the first visit to
	/// each ad scene shows nothing.
	/// </summary>
	public bool FirstSceneAdsShuffle = false;
	public bool FirstSceneAdsFlag = false;
	public bool LastSceneAdsShuffle = false;
	public bool LastSceneAdsFlag = false;

	private BannerView banner;
	public InterstitialAd interstitial;

	public AndroidJavaClass adTest;
	public AndroidJavaObject _adTestObj;
	public AndroidJavaObject obj;






	// =================================
///<summary>
///  GETTER AND SETTER FOR SINGLETON
///  
///<summary>
	
	private AdsHandler(){} //private class constructor
	
	/// <summary>
	/// Created lazily on first access and kept for the life of the process, so the flags and ad
	/// objects survive scene loads.
	/// </summary>
	public static AdsHandler Instance{
		
		get{
			if(instance==null)
				instance=new AdsHandler();
			
			return instance;
			
		}
	}

	
	// ================================ 



	void Start () {
		
	}
	
	void Update () {
		
	}
	


	/// <summary>
	/// Runs once, from AdsController.Start. lcGoogleAnalytics must already be assigned, because
	/// StartGoogleAnalyticSession dereferences it.
	/// </summary>
	public void InitializeAds(){
		/**		FOR HEYZAP		**/
		InitializeHeyzap();

		/**		FOR CHARTBOOST		**/
		InitializeChartboost();

		/**		FOR ADMOB		**/
		InitializeAdmobBanner();
		// ShowAdmobInterstitial calls Show on this field, so at least one load must have happened
		// before the first show.
		InitializeAdmobInterstitial();


		/**		FOR FLURRYSTUDIOS		**/
		InitializeFlurry();

		/**		FOR ECLIPSE JAR FILE		**/
		if(Application.platform == RuntimePlatform.Android)
			loadAndroidNative();

		/**		FOR GOOGLE ANALYTIC		**/
		StartGoogleAnalyticSession();
	}


	/// <summary>
	/// Initializes Heyzap.
	/// </summary>
	private void InitializeHeyzap(){
		HeyzapAds.start(lcHeyzapPubId, HeyzapAds.FLAG_NO_OPTIONS);
	}

	/// <summary>
	/// Shows the Heyzap interstitial ads.
	/// </summary>
	public void ShowHeyzap(){
		HZInterstitialAd.show("default");
	}





	/// <summary>
	/// Initializes the Chartboost.
	/// </summary>
	private void InitializeChartboost(){
		// Caches an interstitial at startup so ShowChartboost can display it later.
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	/// <summary>
	/// Shows the chartboost ads.
	/// </summary>
	public void ShowChartboost(){
		Chartboost.showInterstitial(CBLocation.Default);
	}



	
	/// <summary>
	/// Initializes the admob banner.
	/// </summary>
	public void InitializeAdmobBanner(){
		banner = new BannerView(lcGPAdmobBanner, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = createAdRequest();
		banner.LoadAd(request);
		// Show is called right after LoadAd, without waiting for the load to finish.
		banner.Show();
	}

	/// <summary>
	/// Initializes the admob interstitial.
	/// </summary>
	public void InitializeAdmobInterstitial(){
		if(interstitial != null)
			interstitial.Destroy();
		interstitial = new InterstitialAd(lcGPAdmobIntstl);
		AdRequest request =  createAdRequest();
        interstitial.LoadAd(request);
	}

	/// <summary>
	/// Shows the admob interstitial.
	/// </summary>
	public void ShowAdmobInterstitial(){
		interstitial.Show();
	}

	/// <summary>
	/// Creates the ad request.
	/// </summary>
	private AdRequest createAdRequest(){
		return new AdRequest.Builder().Build();
	}



	/// <summary>
	/// Initializes the flurry.
	/// </summary>
	private void InitializeFlurry(){
		///For Flurry 

		FlurryAgent.Instance.onStartSession(lcGPFlurry);
	}

	/// <summary>
	/// Shows the leadbolt alert.
	/// </summary>
	public void ShowLeadboltAlert(){
		// Refreshes obj first, so this works even if it is called before InitializeAds.
		loadAndroidNative();
								
		obj.Call("showAlert", lcGPLbAlert);
	}

	/// <summary>
	/// Shows the leadbolt interstitial.
	/// </summary>
	public void ShowLeadboltInterstitial(){
		loadAndroidNative();
					
		obj.Call("showLeadBoltInterstitial", lcGPLbIntstl);
	}

	/// <summary>
	/// Loads the android native.
	/// </summary>
	public void loadAndroidNative(){
		Debug.Log("LOAD ECLIPSE JAR FILE");
		adTest = new AndroidJavaClass("com.plum.androidlib.AdsClass");
        // obj is read from the static _instance field after instance() is called, not taken from
        // that call's return value.
        _adTestObj  = adTest.CallStatic<AndroidJavaObject>("instance");
		obj = adTest.GetStatic<AndroidJavaObject>("_instance");
	}

	/// <summary>
	/// Starts the google analytic session.
	/// </summary>
	public void StartGoogleAnalyticSession(){
		lcGoogleAnalytics.StartSession();
	}

	/// <summary>
	/// Ends the google analytic session.
	/// </summary>
	public void EndGoogleAnalyticSession(){
		lcGoogleAnalytics.Dispose();
	}

	/// <summary>
	/// Logs the screen google analytic.
	/// </summary>
	/// <param name="screenName">Screen name.</param>
	public void LogScreenGoogleAnalytic(string screenName){
		lcGoogleAnalytics.LogScreen(screenName);
		// Setting the screen name on the tracker makes later hits carry it, not just this screen
		// hit.
		lcGoogleAnalytics.SetOnTracker(Fields.SCREEN_NAME, screenName);
	}

	/// <summary>
	/// Logs the event google analytic.
	/// </summary>
	/// <param name="eventName">Event name.</param>
	public void LogEventGoogleAnalytic(string eventName){
		// Every event shares the "ButtonTap" category. The caller's name becomes the action.
		lcGoogleAnalytics.LogEvent( new EventHitBuilder()
       	   		.SetEventCategory( "ButtonTap" )
                .SetEventAction( eventName ));
	}

	/// <summary>
	/// Loads the plum more fun.
	/// </summary>
	public void LoadPlumMoreFun(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
	}

	/// <summary>
	/// Loads the zalvozo more fun.
	/// </summary>
	public void LoadZalvozoMoreFun(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
	}

}
