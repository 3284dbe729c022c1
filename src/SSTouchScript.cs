/*
 * Drives the store screen. Back actions and the Android Escape key reload the scene recorded in
 * GameManager.i_SceneNo, and each buy button starts an in-app purchase and logs an analytics
 * event. Billing is initialised and its events are subscribed while this component is enabled,
 * then unsubscribed when it is disabled. Inventory results and purchase results feed the same
 * product-ID table into Utils unlock calls, so the IDs used in the Buy methods, the inventory loop
 * and the purchase handler must stay identical.
 */
using UnityEngine;
using System.Collections.Generic;

public class SSTouchScript : MonoBehaviour {

	GameObject bgSoundObject;

	// Use this for initialization
	void Start () {
		Debug.Log("First");
		// When the recorded scene is 2, 4, 6 or 8 (StickScene records 6), the StoreSound object is
		// removed; for any other number it stays.
		if(GameManager.Instance.i_SceneNo == 8 || GameManager.Instance.i_SceneNo == 2 || GameManager.Instance.i_SceneNo == 4 || GameManager.Instance.i_SceneNo == 6){
			Destroy(GameObject.Find("StoreSound"));
		}
	}

		
	// Update is called once per frame
	void Update () {
	if(Application.platform == RuntimePlatform.Android ){
			if (Input.GetKeyDown (KeyCode.Escape)) { 
				// On Android the back key returns to the screen that recorded i_SceneNo; on other
				// platforms Escape is ignored here.
				Application.LoadLevel(GameManager.Instance.i_SceneNo);
			}
		}
	}

	
	public void backButton()
	{
		Debug.Log("Back button called ..! ");
		Application.LoadLevel(GameManager.Instance.i_SceneNo);
	}

	
	public void Buy_All_ButtonClick()
	{
		Debug.Log("All Buy");
		// This product ID must match the strings checked in queryInventorySucceededEvent and
		// purchaseSucceededEvent, or a completed purchase unlocks nothing.
		GoogleIAB.purchaseProduct("apf_unlock_all");
		AdsHandler.Instance.LogEventGoogleAnalytic("All Unlock");
	}

	public void BuyFlavors()
	{
		GoogleIAB.purchaseProduct("pfc_unlock_flavor");
		AdsHandler.Instance.LogEventGoogleAnalytic("Unlock Flavor");
	}

	public void Buy_Mold()
	{
		GoogleIAB.purchaseProduct("pfc_unlock_candies_mold");
		AdsHandler.Instance.LogEventGoogleAnalytic("Unlock Mold");
	}

	public void Buy_Sticks()
	{
		GoogleIAB.purchaseProduct("pfc_unlock_sticks");
		AdsHandler.Instance.LogEventGoogleAnalytic("Unlock Sticks");
	}

	public void Buy_Toppings()
	{
		GoogleIAB.purchaseProduct("pfc_unlock_toppings");
		AdsHandler.Instance.LogEventGoogleAnalytic("Unlock Toppings");
	}

	public void Buy_Candies()
	{
		GoogleIAB.purchaseProduct("pfc_unlock_candies");
		AdsHandler.Instance.LogEventGoogleAnalytic("Unlock Candies");
	}

	public void Buy_Fun()
	{
		GoogleIAB.purchaseProduct("pfc_unlock_fun");
		AdsHandler.Instance.LogEventGoogleAnalytic("Unlock Fun Decors");
	}

	public void onBackButton()
	{
		Application.LoadLevel(GameManager.Instance.i_SceneNo);
		
	}

	//Buy Section

	void OnEnable(){
		Debug.Log("OnEnable called..!");
		// Listen to all events for illustration purposes
		GoogleIAB.init ("YOUR_GOOGLE_PLAY_PUBLIC_KEY");

		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent +=purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	
	void OnDisable(){
		Debug.Log("OnDisable called..!");
		// Each handler removed here mirrors one added in OnEnable; one left attached would keep
		// the static event pointing at this component after it is disabled or destroyed.
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -=purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}
	
	void billingSupportedEvent(){
		Debug.Log("**** billingSupportedEvent******");
	}
	void billingNotSupportedEvent( string error ){
		Debug.Log("**** billingNotSupportedEvent**** " + error);
	}
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus ){
		Debug.Log(string.Format("**** queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));

		// Walks skus, while purchases is only counted in the log. Every SKU whose product ID
		// matches one of the seven known IDs triggers its unlock, and other IDs are only logged.
		for (int i = 0; i < skus.Count; i++) {
			Debug.Log("Sku name-->"+skus[i].productId);
			if(skus[i].productId.Equals("apf_unlock_all")){
				Utils.unlockAll();
			}else if(skus[i].productId.Equals("pfc_unlock_flavor")){
				Utils.unlockFlavors();
			}else if(skus[i].productId.Equals("pfc_unlock_candies_mold")){
				Utils.unlockMold();
			}else if(skus[i].productId.Equals("pfc_unlock_sticks")){
				Utils.unlockSticks();
			}else if(skus[i].productId.Equals("pfc_unlock_toppings")){
				Utils.unlockToppings();
			}
			else if(skus[i].productId.Equals("pfc_unlock_candies")){
				Utils.unlockCandies();
			}else if(skus[i].productId.Equals("pfc_unlock_fun")){
				Utils.unlockFun();
			}
		}
	}
	void queryInventoryFailedEvent( string error )
	{
		Debug.Log("**** queryInventoryFailedEvent: " + error );
	}
	
	
	/// <summary>
	/// Only logs; unlocking waits for purchaseSucceededEvent.
	/// </summary>
	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
		Debug.Log("**** purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
	}
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log("**** purchaseSucceededEvent: " + purchase);
		Debug.Log("Sku name-->"+purchase.productId);
		// Only the product just bought is unlocked. The chain checks the same seven IDs as the
		// inventory loop in a different order, and an unknown ID unlocks nothing.
		if(purchase.productId.Equals("apf_unlock_all")){
			Utils.unlockAll();
		} else if(purchase.productId.Equals("pfc_unlock_candies_mold")){
			Utils.unlockMold();
		}else if(purchase.productId.Equals("pfc_unlock_sticks")){
			Utils.unlockSticks();
		}else if(purchase.productId.Equals("pfc_unlock_flavor")){
			Utils.unlockFlavors();
		}else if(purchase.productId.Equals("pfc_unlock_candies")){
			Utils.unlockCandies();
		}else if(purchase.productId.Equals("pfc_unlock_toppings")){
			Utils.unlockToppings();
		}else if(purchase.productId.Equals("pfc_unlock_fun")){
			Utils.unlockFun();
		}
	}
	void purchaseFailedEvent( string error )
	{
		Debug.Log("**** purchaseFailedEvent: " + error );
	}
	
	
	/// <summary>
	/// Nothing in this class consumes purchases, so this handler and the failure handler below only
	/// log.
	/// </summary>
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log("**** consumePurchaseSucceededEvent: " + purchase);
	}
	
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log("**** consumePurchaseFailedEvent: " + error );
	}
	
	
}
