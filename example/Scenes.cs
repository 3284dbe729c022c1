// The ten scenes, by build index, as the engine would load them from the game's scene files: the
// objects that the scripts look up, named as their GameObject.Find calls name them, the scripts
// with their inspector fields, and the buttons with the message names the scripts define. Missing
// art is a blank placeholder collection.
using UnityEngine;

/// <summary>
/// Holds one builder for each scene. Register must run before any level loads, because the order of
/// its AddScene calls is the build index: Splash is 0, MainMenu 1 and StoreScene 9, and
/// Application.LoadLevel(n) builds the nth entry.
/// </summary>
public static class Scenes {

	public static void Register() {
		Engine.AddScene("Splash", BuildSplash);
		Engine.AddScene("MainMenu", BuildMenu);
		Engine.AddScene("FlavourScene", BuildFlavours);
		Engine.AddScene("JuiceScene", BuildJuice);
		Engine.AddScene("MoldScene", BuildMoulds);
		Engine.AddScene("CandyMakerScene", BuildMaker);
		Engine.AddScene("StickScene", BuildSticks);
		Engine.AddScene("FreezingScene", BuildFreezer);
		Engine.AddScene("ToppingScene", BuildTopping);
		Engine.AddScene("StoreScene", BuildStore);
	}

	/// <summary>
	/// Every object is created at z 0. The engine lists it from its constructor on, so
	/// GameObject.Find can reach it at once.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0) {
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		return obj;
	}

	/// <summary>
	/// The renderer is added before the sprite so that it is already on the object when the
	/// sprite's Awake and OnEnable run inside AddComponent. The collection is set only after those
	/// calls. Every sprite gets the same asset, since Resources.Load returns one object per path.
	/// </summary>
	static tk2dSprite Art(string name, float x = 0, float y = 0) {
		GameObject obj = Obj(name, x, y);
		obj.AddComponent<MeshRenderer>();
		tk2dSprite sprite = obj.AddComponent<tk2dSprite>();
		sprite.Collection = (tk2dSpriteCollectionData)Resources.Load("art", typeof(tk2dSpriteCollectionData));
		return sprite;
	}

	static void Arts(params string[] names) {
		foreach (string name in names) Art(name);
	}

	/// <summary>
	/// Because it builds on Art, every scripted object made this way also carries a sprite and a
	/// renderer.
	/// </summary>
	static T With<T>(string name) where T : Component {
		return Art(name).gameObject.AddComponent<T>();
	}

	static void Sound(string name) {
		Obj(name).AddComponent<AudioSource>();
	}

	/// <summary>
	/// The down and up messages default to empty strings. The target is the object whose scripts
	/// receive the messages by name.
	/// </summary>
	static GameObject Button(string name, GameObject target, string message, string down = "", string up = "") {
		tk2dButton button = With<tk2dButton>(name);
		button.targetObject = target;
		button.messageName = message;
		button.downMessageName = down;
		button.upMessageName = up;
		return button.gameObject;
	}

	/// <summary>
	/// The message goes out by name through SendMessage, so it must match the handler method letter
	/// for letter, spelling included.
	/// </summary>
	static void Items(GameObject target, params string[] names) {
		foreach (string name in names) {
			tk2dUIItem item = With<tk2dUIItem>(name);
			item.target = target;
			item.message = "TochEventHnadler";
		}
	}

	// The ads object of every scene and, from scene 1 on, the music.
	static void Common(bool music) {
		// A new AdsController and tracker are built for every scene. Its three scene fields are
		// plain names that must match those given to AddScene in Register.
		AdsController ads = Obj("ads").AddComponent<AdsController>();
		ads.GoogleAnalytics = ads.gameObject.AddComponent<GoogleAnalyticsV3>();
		ads.CbAndLBIntstlScene = "MainMenu";
		ads.HeyzapAndAdmobScene = "ToppingScene";
		ads.LeadboltAlertScene = "StickScene";
		if (!music) return;
		// Each scene from MainMenu on creates a fresh bgSound, and its AudioSource starts playing
		// before BgSoundController is added. The test OneMusicObjectLastsAcrossSceneLoads expects
		// GameObject.Find to keep returning the first one.
		GameObject bgSound = Obj("bgSound");
		bgSound.AddComponent<AudioSource>().Play();
		bgSound.AddComponent<BgSoundController>();
	}

	static void BuildSplash() {
		Obj("splash").AddComponent<Splash>();
		Arts("zzz", "snow", "rainbowObj", "candy");
		With<tk2dSpriteAnimator>("butterFly");
		With<tk2dSpriteAnimator>("pandaEyes");
		Common(false);
	}

	static void BuildMenu() {
		GameObject menu = Obj("MainMenu");
		menu.AddComponent<MainMenu>();
		Arts("snow", "title1", "title2", "title3", "title1wrd", "title2wrd", "title3wrd", "pandaHead", "rainbowObj");
		With<tk2dSpriteAnimator>("butterFly");
		With<CloudMovement>("cloud");
		Button("play", menu, "onPlay", "onPlayDown").AddComponent<ButtonEffect>();
		Button("store", menu, "onStore");
		Button("moreFun", menu, "onMoreFun");
		// The dialog is built at x -6. With 100 pixels per unit the 480-pixel view spans x -2.4 to
		// 2.4, so the dialog stays out of sight until a script moves it.
		GameObject rating = Art("RatingDialog", -6, -0.2920271f).gameObject;
		rating.AddComponent<Rating>();
		Button("rate", rating, "rateUs");
		Button("email", rating, "SendEmail");
		Button("later", rating, "destroyDialog");
		Common(true);
	}

	static void BuildFlavours() {
		GameObject scene = Obj("flavours");
		scene.AddComponent<SelectionScreen>();
		scene.AddComponent<FlavourEventHandler>();
		Arts("snow", "snow2", "Content", "lockObj");
		With<ArrowEffect>("arrow");
		Sound("click");
		Items(scene, "appleFlavour", "bananaFlavour", "grapesFlavour", "grapesPeachFlavour", "greenappleFlavour",
			"mangoFlavour", "orangeFlavour", "orangeGrapesFlavour", "peachFlavour", "pearFlavour", "pineAppleFlavor",
			"plumCherryFlavour", "raspberryFlavour", "strawberryFlavour", "watermelonFlavour");
		Common(true);
	}

	static void BuildJuice() {
		juiceScene juice = Obj("juice").AddComponent<juiceScene>();
		juice.ice = Art("ice");
		juice.ice.gameObject.AddComponent<tk2dSpriteAnimator>();
		Arts("snow", "snow2", "presshand");
		With<BlinkEffect>("pressImg");
		Sound("juicerSound");
		Button("juicer", juice.gameObject, "onJuicerButton");
		DhakanEffect lid = With<DhakanEffect>("lid");
		lid.angle = 30;
		lid.speed = 60;
		lid.time = 1;
		Common(true);
	}

	static void BuildMoulds() {
		GameObject scene = Obj("moulds");
		scene.AddComponent<MoldEventHandler>();
		Arts("snow", "snow2", "Content", "lockObj");
		Sound("click");
		Items(scene, "panda", "candy1", "candy2", "candy3", "candy4", "candy5");
		Common(true);
	}

	static void BuildMaker() {
		candyMaker maker = Obj("maker").AddComponent<candyMaker>();
		maker.flavor = Art("flavor");
		maker.flavourJuice = Art("flavourJuice");
		maker.flavourJuice.gameObject.AddComponent<tk2dSpriteAnimator>();
		maker.moldShape = Art("moldShape");
		maker.moldeditem = Art("moldeditem");
		Arts("snow", "snow2", "DepthMask");
		Sound("filling");
		// The lever has no click message, only down and up ones, so holding it and letting go are
		// what drive the maker.
		Button("machineLever", maker.gameObject, "", "onLeverDown", "onLeverUp").AddComponent<tk2dSpriteAnimator>();
		Common(true);
	}

	static void BuildSticks() {
		GameObject scene = Obj("sticks");
		scene.AddComponent<StickScene>();
		scene.AddComponent<SticksEventHandler>();
		Arts("snow", "snow2", "Content", "lockObj");
		Sound("click");
		// Adds stick1 to stick15 one call at a time, the same as listing the fifteen names.
		for (int i = 1; i <= 15; i++) Items(scene, "stick" + i);
		Common(true);
	}

	static void BuildFreezer() {
		FreezingScene freezer = Obj("freezer").AddComponent<FreezingScene>();
		freezer.moldeditem = Art("moldeditem");
		freezer.iceCreamStick = Art("iceCreamStick");
		freezer.iceCreamIceEffect = Art("iceCreamIceEffect");
		Arts("snow", "snow2", "needle1", "needle2", "watch");
		With<ParticleSystem>("smoke");
		With<ParticleSystem>("smoke2");
		With<tk2dSpriteAnimator>("freezerDoor");
		Sound("timer");
		Common(true);
	}

	// The treat's layers sit above the dress-up dialog's buttons, which fill the lower screen.
	static void BuildTopping() {
		GameObject scene = Obj("topping");
		ToppineScene topping = scene.AddComponent<ToppineScene>();
		scene.AddComponent<DressupDialogScene>();
		topping.moldeditem = Art("moldeditem");
		topping.iceCreamStick = Art("iceCreamStick");
		// The fun layer sits at y 0.5 and the candies layer at y -0.5. The drag test starts its
		// drag on the candies layer's own position.
		topping.fun = Layer("fun", 0, 0.5f);
		topping.candies = Layer("candies", 0, -0.5f);
		topping.toppings = Art("toppings", 0, 1).gameObject;
		topping.addons = Art("addonItem", 1, 1).gameObject;
		topping.wallpaper = Art("wallpaper").gameObject;
		Arts("snow", "snow2", "addons", "capture", "fb");
		// The share prompt and the last dialog both start at x 15.17. The tests expect them at
		// -5.17 once shown and back at 15.17 once closed.
		Art("Facebookshare", 15.17f);
		Art("lastDialog", 15.17f);
		Obj("Count").AddComponent<tk2dTextMesh>();
		Sound("addonSound");
		// Names such as toopings, walpapers and eAT stay as they stand, since the tests tap these
		// buttons by these names.
		Button("cross", scene, "onCross");
		Button("cross1", scene, "onCross1");
		Button("addonsImg", scene, "onAddons");
		Button("walpapers", scene, "onWallpaper");
		Button("toopings", scene, "onToppings");
		Button("candy", scene, "onCandies");
		Button("funBtn", scene, "onFun");
		Button("eAT", scene, "onEat");
		Button("restart", scene, "onRestart");
		Button("home", scene, "onHome");
		Common(true);
	}

	/// <summary>
	/// Gives the layer a Drag script and a BoxCollider alongside its sprite.
	/// </summary>
	static GameObject Layer(string name, float x, float y) {
		GameObject layer = Art(name, x, y).gameObject;
		layer.AddComponent<Drag>();
		layer.AddComponent<BoxCollider>();
		return layer;
	}

	static void BuildStore() {
		// Four scripts share the one Store object. SendMessage calls the named method on each
		// script that defines it, so any of the four can answer a button.
		GameObject store = Obj("Store");
		store.AddComponent<SSTouchScript>();
		store.AddComponent<StoreSound>();
		store.AddComponent<StoreScene>();
		store.AddComponent<ActionHandler>();
		Sound("StoreSound");
		Button("back", store, "backButton");
		Button("backArrow", store, "onBackButton");
		// The name cross also names a button in the topping scene. The two never clash, because a
		// load destroys every object not kept before it builds the next scene.
		Button("cross", store, "CrossButtonUp");
		Button("buyAll", store, "Buy_All_ButtonClick");
		Button("buyFlavors", store, "BuyFlavors");
		Button("buyMold", store, "Buy_Mold");
		Button("buySticks", store, "Buy_Sticks");
		Button("buyToppings", store, "Buy_Toppings");
		Button("buyCandies", store, "Buy_Candies");
		Button("buyFun", store, "Buy_Fun");
		Common(true);
	}
}
