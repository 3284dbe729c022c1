/*
 * Drives the candy-filling step. Start picks the flavour, mold and candy sprites from
 * GameManager.Instance.flavorSelected and moldSelected. While the lever is held, Update raises
 * DepthMask each frame until it nears the mold's top, which ends filling and loads scene 6.
 * onLeverDown and onLeverUp start and stop the juice animation, sound and lever animation, sharing
 * the isLeverPressed and isFilled flags with Update. Sprite and animation names are built by
 * appending these ids to fixed prefixes, so the matching names must exist in the tk2d collections.
 */
using UnityEngine;

public class candyMaker : MonoBehaviour {

	/// <summary>
	/// flavourJuice is shown and hidden through its alpha; the bounds of moldShape decide when
	/// filling stops; moldeditem gets a sprite collection loaded per mold.
	/// </summary>
	public tk2dSprite flavor, flavourJuice,moldShape,moldeditem;

	float var;
	/// <summary>
	/// Set true once and never reset in this class, so lever calls do nothing after the fill
	/// completes.
	/// </summary>
	bool isFilled=false;
	bool isLeverPressed=false;
	void Start () {
		// The juice stream starts fully transparent; onLeverDown sets alpha to 1 to show it.
		flavourJuice.color=new Color(1,1,1,0);
		GameObject.Find ("snow").renderer.sortingOrder=2;
		GameObject.Find ("snow2").renderer.sortingOrder=2;


		// The sprite name is "flavor" plus the id, so flavorSelected 12 gives "flavor12".
		flavor.SetSprite(flavor.Collection.GetSpriteIdByName("flavor"+GameManager.Instance.flavorSelected));
		setUpFlavorPos ();
		setMoldShapes ();
		setMoldShapeItem ();

	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform== RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			Debug.Log ("hiiiii");
			Application.LoadLevel(4);
		}
		// DepthMask rises a fixed 0.02 units per frame with no time scaling, so fill speed follows
		// the frame rate.
		if (isLeverPressed && !isFilled) {
			GameObject.Find ("DepthMask").transform.position=new Vector2(GameObject.Find ("DepthMask").transform.position .x,GameObject.Find ("DepthMask").transform.position .y+0.02f);
		
		
			// Filling ends once the mask's y reaches 0.4 units below the mold's top bound. Stream,
			// sound and lever are reset before scene 6 loads.
			if(GameObject.Find ("DepthMask").transform.position .y>=moldShape.GetBounds ().max.y -0.4f)
			{
				GameObject.Find ("filling").GetComponent<AudioSource>().Stop ();
				isFilled=true;
				GameObject.Find ("flavourJuice").GetComponent<tk2dSpriteAnimator>().Stop();
				flavourJuice.color=new Color(1,1,1,0);
				isLeverPressed=false;
				GameObject.Find ("machineLever").GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
				Application.LoadLevel(6);
				AdsHandler.Instance.LogScreenGoogleAnalytic("Stick Scene");
			}
		}


	
	}

	void setUpFlavorPos(){
		switch (GameManager.Instance.moldSelected) {
		case  1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;

		}
	}

	/// <summary>
	/// Acts only when not already pressed and not filled, so repeated calls don't restart the sound
	/// or animations.
	/// </summary>
	void onLeverDown()
	{
		if (!isLeverPressed && !isFilled) {
			GameObject.Find ("filling").GetComponent<AudioSource>().Play ();
			flavourJuice.color=new Color(1,1,1,1);
			isLeverPressed=true;
			// The animation clip name must match "flavor" plus the id.
			GameObject.Find ("flavourJuice").GetComponent<tk2dSpriteAnimator>().Play("flavor"+GameManager.Instance.flavorSelected);
			GameObject.Find ("machineLever").GetComponent<tk2dSpriteAnimator>().Play();
		}

	}
	void onLeverUp()
	{
		// Releasing early stops the stream but leaves DepthMask at its current height, so the next
		// press continues from there.
		if (isLeverPressed && !isFilled) {
			GameObject.Find ("filling").GetComponent<AudioSource>().Stop ();
			GameObject.Find ("flavourJuice").GetComponent<tk2dSpriteAnimator>().Stop();
			flavourJuice.color=new Color(1,1,1,0);
			isLeverPressed=false;
			GameObject.Find ("machineLever").GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
	
		}

	}

	void setMoldShapes(){

		// Mold 1 uses the "panda" sprite; other molds use "candy_" plus the id minus one, so mold
		// 3 gives "candy_2".
		if (GameManager.Instance.moldSelected == 1) {
			moldShape.SetSprite(moldShape.Collection.GetSpriteIdByName("panda"));
		} else {
			moldShape.SetSprite(moldShape.Collection.GetSpriteIdByName("candy_"+(GameManager.Instance.moldSelected-1)));
		}


		// DepthMask is placed below the mold's center by a fraction of its height: 0.68 for mold
		// 1, 0.8 for mold 5 and 0.6 for the rest. For molds 2 to 6, the mold is moved to a fixed
		// position after the mask is placed, so the mask uses the bounds from before that move.
		switch (GameManager.Instance.moldSelected) {
		case 1:
			GameObject.Find ("DepthMask").transform.position=new Vector2(moldShape.GetBounds().center.x, moldShape.GetBounds ().center.y-moldShape.GetBounds ().size.y*0.68f);
			break;
		case 2:
			Debug.Log ("here it is");
			GameObject.Find ("DepthMask").transform.position=new Vector2(moldShape.GetBounds().center.x, moldShape.GetBounds ().center.y-moldShape.GetBounds ().size.y*0.6f);
			moldShape.transform.position=new Vector2(-0.14f,-0.31f);
			break;
		case 3:
			GameObject.Find ("DepthMask").transform.position=new Vector2(moldShape.GetBounds().center.x, moldShape.GetBounds ().center.y-moldShape.GetBounds ().size.y*0.6f);
			moldShape.transform.position=new Vector2(0.03f,-0.432558f);
			break;
		case 4:
			GameObject.Find ("DepthMask").transform.position=new Vector2(moldShape.GetBounds().center.x, moldShape.GetBounds ().center.y-moldShape.GetBounds ().size.y*0.6f);
			moldShape.transform.position=new Vector2(-0.06f,-0.22f);
			break;
		case 5:
			GameObject.Find ("DepthMask").transform.position=new Vector2(moldShape.GetBounds().center.x, moldShape.GetBounds ().center.y-moldShape.GetBounds ().size.y*0.8f);
		Debug.Log ("ayaa");
			moldShape.transform.position=new Vector2(0.09f,-0.67f);
			break;
		case 6:
			GameObject.Find ("DepthMask").transform.position=new Vector2(moldShape.GetBounds().center.x, moldShape.GetBounds ().center.y-moldShape.GetBounds ().size.y*0.6f);
			moldShape.transform.position=new Vector2(0.15f,-0.432558f);
			break;
			
		}
	}

	/// <summary>
	/// Loads the mold's own sprite collection from Resources, then picks the sprite for the flavour
	/// id by a per-mold name pattern. An id outside 1 to 6 matches no case and leaves moldeditem as
	/// it was.
	/// </summary>
	void setMoldShapeItem(){
		switch (GameManager.Instance.moldSelected) {

		case 1:
			moldeditem.Collection=Resources.Load("pandaCandy Data/pandaCandy",typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("panda1 ("+GameManager.Instance.flavorSelected+")"));
			break;
		case 2:
			moldeditem.Collection=Resources.Load("candy1 Data/candy1",typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy1_"+GameManager.Instance.flavorSelected));
			break;
		case 3:
			moldeditem.Collection=Resources.Load("candy2 Data/candy2",typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy2_"+GameManager.Instance.flavorSelected));
			break;
		case 4:
			moldeditem.Collection=Resources.Load("candy3 Data/candy3",typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy3 _"+GameManager.Instance.flavorSelected));
			break;
		case 5:
			moldeditem.Collection=Resources.Load("candy4 Data/candy4",typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy4_"+GameManager.Instance.flavorSelected));
			break;
		case 6:
			moldeditem.Collection=Resources.Load("candy5 Data/candy5",typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			// Mold 6 also scales the candy sprite to 0.9 by 0.95.
			moldeditem.scale=new Vector2(0.9f,0.95f);
			moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy5_"+GameManager.Instance.flavorSelected));
			break;
		
		}
	}
}
