/*
 * Copies the scene names and ad and analytics IDs set in the inspector into the AdsHandler
 * singleton each time a scene with this component starts. It initializes the ad networks and
 * analytics once per run, then shows ads according to which configured scene has loaded. Each of
 * the two interstitial scenes runs a three-step cycle kept in a pair of AdsHandler booleans, so
 * the cycle survives scene loads even though this component does not. The static methods drive the
 * same cycles from other code, so a manual call and a scene load both advance one shared cycle.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsController : MonoBehaviour {	

	public GoogleAnalyticsV3 GoogleAnalytics;
	public string HeyzapAndAdmobScene = string.Empty;
	public string CbAndLBIntstlScene = string.Empty;
	public string LeadboltAlertScene = string.Empty;

	public string IPAdmobBanner = "YOUR_IOS_ADMOB_BANNER_ID";
	public string IPAdmobIntstl = "YOUR_IOS_ADMOB_INTERSTITIAL_ID";
	public string IPCbAppId = "YOUR_IOS_CHARTBOOST_APP_ID";
	public string IPCbSigId = "YOUR_IOS_CHARTBOOST_APP_SIGNATURE";
	public string IPLbAlert = "YOUR_IOS_LEADBOLT_ALERT_ID";
	public string IPLbIntstl = "YOUR_IOS_LEADBOLT_INTERSTITIAL_ID";
	public string IPFlurry = "YOUR_IOS_FLURRY_API_KEY";

	public string GPAdmobBanner = "YOUR_ANDROID_ADMOB_BANNER_ID";
	public string GPAdmobIntstl = "YOUR_ANDROID_ADMOB_INTERSTITIAL_ID";
	public string GPCbAppId = "YOUR_ANDROID_CHARTBOOST_APP_ID";
	public string GPCbAppSig = "YOUR_ANDROID_CHARTBOOST_APP_SIGNATURE";
	public string GPLbAlert = "YOUR_ANDROID_LEADBOLT_ALERT_ID";
	public string GPLbIntstl = "YOUR_ANDROID_LEADBOLT_INTERSTITIAL_ID";
	public string GPFlurry = "YOUR_ANDROID_FLURRY_API_KEY";

	public string HeyzapPubId = "YOUR_HEYZAP_PUBLISHER_ID";



	void Start () {
		// An empty scene name only logs an error; the rest of Start still runs.
		if(CbAndLBIntstlScene == string.Empty || HeyzapAndAdmobScene == string.Empty || LeadboltAlertScene == string.Empty ){
			Debug.LogError("Please add scene names in ads object inspecter view ******");
		}
		// Every Start overwrites the singleton's copies, so the values from the most recently
		// started scene's AdsController are the ones in use.
		AdsHandler.Instance.lcHeyzapAndAdmobScene = HeyzapAndAdmobScene;
		AdsHandler.Instance.lcCbAndLBIntstlScene = CbAndLBIntstlScene;
		AdsHandler.Instance.lcLeadboltAlertScene = LeadboltAlertScene;

		AdsHandler.Instance.lcIPAdmobBanner = IPAdmobBanner;
		AdsHandler.Instance.lcIPAdmobIntstl = IPAdmobIntstl;
		AdsHandler.Instance.lcIPCbAppId = IPCbAppId;
		AdsHandler.Instance.lcIPCbSigId = IPCbSigId;
		AdsHandler.Instance.lcIPLbAlert = IPLbAlert;
		AdsHandler.Instance.lcIPLbIntstl = IPLbIntstl;
		AdsHandler.Instance.lcIPFlurry = IPFlurry;
		
		AdsHandler.Instance.lcGPAdmobBanner = GPAdmobBanner;
		AdsHandler.Instance.lcGPAdmobIntstl = GPAdmobIntstl;
		AdsHandler.Instance.lcGPCbAppId = GPCbAppId;
		AdsHandler.Instance.lcGPCbAppSig = GPCbAppSig;
		AdsHandler.Instance.lcGPLbAlert = GPLbAlert;
		AdsHandler.Instance.lcGPLbIntstl = GPLbIntstl;
		AdsHandler.Instance.lcGPFlurry = GPFlurry;

		AdsHandler.Instance.lcHeyzapPubId = HeyzapPubId;



		// The singleton outlives scenes, so this flag limits network setup to the first
		// AdsController that starts. GoogleAnalytics must be assigned before InitializeAds,
		// because InitializeAds ends by starting the session on lcGoogleAnalytics.
		if(!AdsHandler.Instance.FirstTimeFlag){
			AdsHandler.Instance.lcGoogleAnalytics = GoogleAnalytics;
			AdsHandler.Instance.InitializeAds();
			AdsHandler.Instance.FirstTimeFlag = true;
		}


		
		// With both flags starting false, successive loads of this scene give: first, no ad and
		// the flag turns on; second, the Leadbolt interstitial and the shuffle turns on; third,
		// Chartboost and both flags reset; the fourth load repeats the first.
		if(Application.loadedLevelName == CbAndLBIntstlScene){
			if(AdsHandler.Instance.FirstSceneAdsFlag){
				if(!AdsHandler.Instance.FirstSceneAdsShuffle){
					AdsHandler.Instance.ShowLeadboltInterstitial();
					AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
				}else{
					AdsHandler.Instance.ShowChartboost();
					AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
					AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
				}
			}else{
				AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
			}
		}else if(Application.loadedLevelName == HeyzapAndAdmobScene){
			if(AdsHandler.Instance.LastSceneAdsFlag){
				if(!AdsHandler.Instance.LastSceneAdsShuffle){
					// Loading a fresh AdMob interstitial here, one step before the branch that
					// shows it, gives it time to load before the next visit calls
					// ShowAdmobInterstitial.
					AdsHandler.Instance.InitializeAdmobInterstitial();
					AdsHandler.Instance.ShowHeyzap();
					AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
				}else{
					AdsHandler.Instance.ShowAdmobInterstitial();
					AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
					AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
				}
			}else{
				AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
			}
		}else if(Application.loadedLevelName == LeadboltAlertScene){
			AdsHandler.Instance.ShowLeadboltAlert();
		}
	}

	/// <summary>
	/// Runs the same three-step cycle as the CbAndLBIntstlScene branch of Start, on the same flags,
	/// triggered from code instead.
	/// </summary>
	public static void showChartboostAndLeadboltManually(){
		if(AdsHandler.Instance.FirstSceneAdsFlag){
			if(!AdsHandler.Instance.FirstSceneAdsShuffle){
				AdsHandler.Instance.ShowLeadboltInterstitial();
				AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
			}else{
				AdsHandler.Instance.ShowChartboost();
				AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
				AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
			}
		}else{
			AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
		}
	}
	
	/// <summary>
	/// Runs the same cycle as the HeyzapAndAdmobScene branch of Start, on the same flags.
	/// </summary>
	public static void showAdmobAndHeyzapManually(){
		if(AdsHandler.Instance.LastSceneAdsFlag){
			if(!AdsHandler.Instance.LastSceneAdsShuffle){
				AdsHandler.Instance.InitializeAdmobInterstitial();
				AdsHandler.Instance.ShowHeyzap();
				AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
			}else{
				AdsHandler.Instance.ShowAdmobInterstitial();
				AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
				AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
			}
		}else{
			AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
		}
	}
	
	/// <summary>
	/// Shows the alert on every call, with no cycle.
	/// </summary>
	public static void showLeadboltAlertManually(){
		AdsHandler.Instance.ShowLeadboltAlert();
	}
}
