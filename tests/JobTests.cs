/*
 * Drives the game through each of its scenes, from the splash through flavour, juice, mould,
 * maker, stick, freezer and topping to the store. Each test checks what its steps leave behind:
 * the loaded level name, saved PlayerPrefs, the selections kept on Game, sprite names and alphas,
 * object positions and printed lines. Each test starts with Load or WalkTo at a build index, then
 * gives Play steps such as taps by object name, waits in seconds, and clicks and drags at screen
 * pixels. At 100 pixels per unit (800 pixels over an orthographic height of 8) and a screen centre
 * of (240, 400), pixel (px, py) lands at world ((px - 240) / 100, (py - 400) / 100).
 */
using UnityEngine;
using Xunit;

// One test for each job the game offers.
public class JobTests : GameTest {

	[Fact]
	public void SplashLeadsToTheMenuAndCountsTheLaunch() {
		// The splash must still show after 2 seconds and be gone by 4, and the first launch saves
		// rating_dialog as 1.
		Load(0);
		Play("wait 2");
		Assert.Equal("Splash", Application.loadedLevelName);
		Play("wait 2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("rating_dialog", 0));
	}

	[Fact]
	public void MenuOpensMoreFunTheStoreAndPlay() {
		Load(1);
		Play("tap moreFun");
		Assert.Contains("[url] https://play.google.com/store/apps/developer?id=Example+Games+Studio", Printed);
		Play("tap store");
		Assert.Equal("StoreScene", Application.loadedLevelName);
		Play("tap cross", "tap play");
		Assert.Equal("FlavourScene", Application.loadedLevelName);
	}

	[Fact]
	public void RateUsDialogComesOnTheThirdLaunchAndRateOpensTheStorePage() {
		// Presetting the count to 2 makes this launch the third. The dialog, built at x -6, is
		// expected at about -0.114 six seconds after launch and back at -6 once rate is tapped.
		PlayerPrefs.SetInt("rating_dialog", 2);
		Load(0);
		Play("wait 6");
		Assert.Equal(-0.114f, At("RatingDialog").x, 2);
		Play("tap rate", "wait 1");
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.example.panda.frozen.candy", Printed);
		Assert.True(PlayerPrefs.HasKey("RatingDate"));
		Assert.Equal(-6f, At("RatingDialog").x, 2);
	}

	[Fact]
	public void PickingAFlavourOpensTheJuiceScene() {
		WalkTo(2);
		Play("tap mangoFlavour", "wait 1");
		// Mango is sixth in the scene's item list yet gives 3, so flavorSelected does not follow
		// the order in which Items builds the flavours.
		Assert.Equal(3, Game.flavorSelected);
		Assert.Equal("JuiceScene", Application.loadedLevelName);
	}

	[Fact]
	public void TheJuicerLeadsToTheMouldScene() {
		WalkTo(3);
		Play("tap juicer", "wait 1");
		Assert.True(GameObject.Find("juicerSound").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0f, Sprite("pressImg").color.a);
		Play("wait 1");
		Assert.Equal("MoldScene", Application.loadedLevelName);
	}

	[Fact]
	public void PickingAMouldOpensTheCandyMaker() {
		WalkTo(4);
		Play("tap candy2", "wait 1");
		Assert.Equal(3, Game.moldSelected);
		Assert.Equal("CandyMakerScene", Application.loadedLevelName);
	}

	[Fact]
	public void HoldingTheLeverFillsTheMouldAndReleasePauses() {
		WalkTo(5);
		Play("hold machineLever", "wait 0.3", "release machineLever");
		// The DepthMask height read at release must not change over the next second, so letting go
		// stops the fill. A further second of holding finishes it and loads the stick scene.
		float paused = At("DepthMask").y;
		Play("wait 1");
		Assert.Equal(paused, At("DepthMask").y);
		Assert.Equal("CandyMakerScene", Application.loadedLevelName);
		Play("hold machineLever", "wait 1");
		Assert.Equal("StickScene", Application.loadedLevelName);
	}

	[Fact]
	public void PickingAStickOpensTheFreezer() {
		WalkTo(6);
		Play("tap stick5", "wait 1");
		Assert.Equal(5, Game.stickSelected);
		Assert.Equal("FreezingScene", Application.loadedLevelName);
	}

	[Fact]
	public void TheFreezerBuildsTheCandyAndClearsTheDecorations() {
		WalkTo(7);
		Assert.Equal("pandaCandy Data/pandaCandy/panda1 (3)", Sprite("moldeditem").spriteName);
		Assert.Equal("art/stick3", Sprite("iceCreamStick").spriteName);
		Game.selectedCandies = 4;
		Play("wait 6");
		Assert.Equal(1f, Sprite("iceCreamIceEffect").color.a);
		Play("wait 1");
		Assert.Equal("ToppingScene", Application.loadedLevelName);
		Assert.Equal(0, Game.selectedCandies);
		Assert.Equal(0f, Sprite("candies").color.a);
	}

	[Fact]
	public void ToppingSceneBuildsTheTreatAndTheSharePromptCloses() {
		WalkTo(8);
		Assert.Equal("pandaCandy Data/pandaCandy/panda1 (3)", Sprite("moldeditem").spriteName);
		Assert.Equal("3", GameObject.Find("Count").GetComponent<tk2dTextMesh>().text);
		// While the share prompt is in at -5.17, the toppings tap opens no choice list, so choice1
		// is expected absent.
		Play("wait 0.5", "tap toopings");
		Assert.Equal(-5.17f, At("Facebookshare").x, 2);
		Assert.Null(GameObject.Find("choice1"));
		Play("tap cross", "wait 0.5");
		Assert.Equal(15.17f, At("Facebookshare").x, 2);
		Assert.False(Game.isDialogVisible);
	}

	[Theory]
	[InlineData("candy", "candies", "candies Data/candies/Candies_img_ (3)")]
	[InlineData("funBtn", "fun", "funToppingScene Data/funToppingScene/Fun_img_ (3)")]
	[InlineData("toopings", "toppings", "pandaCandyToppingScene Data/pandaCandyToppingScene/Panda 1_ 3")]
	[InlineData("addonsImg", "addonItem", "art/sc_itm_addons (3)")]
	[InlineData("walpapers", "wallpaper", "backGround1 Data/backGround1/sc_itm_bg (3)")]
	public void TouchingChoice3OfADialogDressesItsLayer(string button, string layer, string sprite) {
		WalkTo(8);
		Play("tap cross", "tap " + button);
		Assert.True(Game.isDialogVisible);
		// Pixel (240, 210) is world (0, -1.9), in the lower screen where the choice buttons sit.
		// The third choice must set the layer's sprite, show it at alpha 1 and close the dialog,
		// and only the addons choice plays addonSound.
		Play("click 240 210");
		Assert.Equal(sprite, Sprite(layer).spriteName);
		Assert.Equal(1f, Sprite(layer).color.a);
		Assert.Null(GameObject.Find("choice1"));
		Assert.False(Game.isDialogVisible);
		Assert.Equal(button == "addonsImg", GameObject.Find("addonSound").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void DraggingMovesTheCandiesLayerUntilEating() {
		WalkTo(8);
		// The drag runs from pixel (240, 350), world (0, -0.5), where the candies layer was built,
		// to (300, 450), world (0.6, 0.5), so the layer must move by the same 0.6 and 1.0 units.
		// After eAT the reverse drag must leave x at 0.6.
		Play("tap cross", "drag 240 350 300 450");
		Assert.Equal(0.6f, At("candies").x, 2);
		Assert.Equal(0.5f, At("candies").y, 2);
		Play("tap eAT", "drag 300 450 240 350");
		Assert.Equal(0.6f, At("candies").x, 2);
	}

	[Fact]
	public void ThreeBitesEatTheTreatThenRestart() {
		WalkTo(8);
		// Each click at pixel (240, 600), world (0, 2), is one bite, taking alpha from 1 to 2/3 to
		// 1/3. Two bites leave a third, and the third bite leaves 0 with the stick still shown.
		Play("tap cross", "tap eAT", "click 240 600", "click 240 600");
		Assert.Equal(1f / 3f, Sprite("moldeditem").color.a, 3);
		Play("click 240 600", "wait 0.5");
		Assert.Equal(0f, Sprite("moldeditem").color.a);
		Assert.Equal(1f, Sprite("iceCreamStick").color.a);
		Assert.False(Game.eat);
		Assert.Equal(-5.17f, At("lastDialog").x, 2);
		Play("tap cross1", "tap restart");
		Assert.False(Game.isDialogVisible);
		Assert.Equal("FlavourScene", Application.loadedLevelName);
	}

	[Fact]
	public void StoreFromTheMenuPlaysItsMusicAnswersUnpaidAndGoesBack() {
		Load(1);
		Play("tap store", "wait 0.1");
		Assert.True(GameObject.Find("StoreSound").GetComponent<AudioSource>().isPlaying);
		Play("tap buyToppings");
		Assert.Contains("**** purchaseFailedEvent: unpaid: pfc_unlock_toppings", Printed);
		Assert.True(PlayerPrefsX.GetBool("pfc_unlock_toppings"));
		Play("tap back");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BackKeyOnTheMenuAsksToExitAndExitQuits() {
		Load(1);
		Play("back");
		// The object name is the AdsClass class followed by its _instance field, as the Android
		// bridge names an object fetched with GetStatic. The arguments are joined with commas.
		Assert.Contains("[android] com.plum.androidlib.AdsClass._instance.showAlert(exitGame, MainMenu, Are you sure you want to exit ?)", Printed);
		Play("native MainMenu exitGame yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void AdsStartOnceAndTheMenuRotatesNoneLeadboltChartboost() {
		Load(0);
		Play("wait 4");
		Assert.Contains("[ads] Heyzap started", Printed);
		Assert.Contains("[analytics] Flurry session started", Printed);
		Assert.Contains("[analytics] session started", Printed);
		Assert.DoesNotContain("showLeadBoltInterstitial", Printed);
		Play("tap store", "tap cross", "wait 0.1");
		Assert.Contains("showLeadBoltInterstitial", Printed);
		Assert.DoesNotContain("[ads] Chartboost interstitial shown", Printed);
		Play("tap store", "tap cross", "wait 0.1");
		Assert.Contains("[ads] Chartboost interstitial shown", Printed);
		// Split gives two pieces when the text occurs exactly once, so Heyzap must start only once
		// across the splash and three menu visits.
		Assert.Equal(2, Printed.Split("[ads] Heyzap started").Length);
	}

	[Fact]
	public void OneMusicObjectLastsAcrossSceneLoads() {
		WalkTo(1);
		GameObject music = GameObject.Find("bgSound");
		Play("tap play", "tap mangoFlavour", "wait 1");
		Assert.Equal("JuiceScene", Application.loadedLevelName);
		// A load destroys only objects marked to be kept from destruction's opposite, that is,
		// every object not kept, so Find must return this same instance, still playing.
		Assert.Same(music, GameObject.Find("bgSound"));
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		// Destroy removes the object at once here, so Find gives null straight after it.
		Object.Destroy(music);
		Assert.Null(GameObject.Find("bgSound"));
	}
}
