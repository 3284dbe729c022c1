/*
 * Drives the rating dialog's buttons. The feedback and rate buttons both set the manager's
 * onceLaterPressed flag and slide this dialog off to x = -6 over half a second. Feedback then
 * opens an email draft, and rate opens the store page. The dismiss button sets the same flag and
 * destroys the dialog.
 */
using UnityEngine;

public class Rating : MonoBehaviour {

	GameObject rateUsDialog;
	
	// Use this for initialization
	void Start () {
		rateUsDialog = GameObject.Find("RatingDialog");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void SendEmail()
	{
		GameManager.Instance.onceLaterPressed = true;
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-6,gameObject.transform.position.y,0),
		                                     "easeType",iTween.EaseType.easeInBack,	"time",0.5f,"oncompletetarget",this.transform.gameObject));
		string email = "feedback@studio.example";
		var subject = MyEscapeURL("Feeback");
		var body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}

	string MyEscapeURL (string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}

	public void rateUs()
	{
		GameManager.Instance.onceLaterPressed = true;
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-6,gameObject.transform.position.y,0),
		                                     "easeType",iTween.EaseType.easeInBack,
		                                     "time",0.5f,"oncompletetarget",this.transform.gameObject));
		PlayerPrefs.SetString("RatingDate",System.DateTime.Now.ToString());
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.panda.frozen.candy");
	}

	public void destroyDialog()
	{
		GameManager.Instance.onceLaterPressed = true;
		Destroy(GameObject.Find("RatingDialog"));
	}
}
