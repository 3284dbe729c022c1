/*
 * Checks, by driving scenes with Play commands and reading scene names, printed output, object
 * positions and saved prefs, the game's rules: paid locks, the shared ad rotation, the rate-us
 * dialog, the candy mould fill, the back key, the store's return path and the home music. Each
 * test starts from a scene reached with WalkTo or Load, and GoogleIAB.answerPaid decides whether a
 * purchase succeeds.
 */
using UnityEngine;
using Xunit;

// The rules that the jobs rest on: locks, ad rotation, the rate-us dialog, the candy maker's fill
// line, the back key, the store's way back, and the music on the way home.
public class RuleTests : GameTest {

	[Theory]
	[InlineData(2, "bananaFlavour", "buyFlavors", "JuiceScene")]
	[InlineData(4, "candy3", "buyMold", "CandyMakerScene")]
	[InlineData(6, "stick12", "buySticks", "FreezingScene")]
	public void LockedPicksOpenTheStoreUntilPaid(int level, string item, string buy, string next) {
		WalkTo(level);
		Assert.NotNull(GameObject.Find("lockObj"));
		// With answerPaid still unset, the locked item must open the store and the first buy must
		// fail.
		Play("tap " + item, "wait 1");
		Assert.Equal("StoreScene", Application.loadedLevelName);
		Play("tap " + buy);
		Assert.Contains("purchaseFailedEvent", Printed);
		GoogleIAB.answerPaid = true;
		// After a paid buy, going back must land on the same level with the lock gone, so the item
		// now leads on to its next scene.
		Play("tap " + buy, "tap back", "wait 0.1");
		Assert.Equal(level, Level);
		Assert.Null(GameObject.Find("lockObj"));
		Play("tap " + item, "wait 1");
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void BuyingAllUnlocksEverything() {
		Load(1);
		Play("tap store");
		GoogleIAB.answerPaid = true;
		Play("tap buyAll");
		foreach (string key in new[] { "pfc_unlock_flavor", "pfc_unlock_candies_mold", "pfc_unlock_sticks", "pfc_unlock_toppings", "pfc_unlock_candies", "pfc_unlock_fun" })
			Assert.False(PlayerPrefsX.GetBool(key));
	}

	[Fact]
	public void LockedDialogChoicesOpenTheStoreAndTheChoiceMadeStays() {
		WalkTo(8);
		// The first topping choice is dismissed before the second choice opens the store.
		Play("tap cross", "tap toopings", "click 240 210", "tap toopings", "click 150 40");
		Assert.Equal("StoreScene", Application.loadedLevelName);
		GoogleIAB.answerPaid = true;
		Play("tap buyToppings", "tap cross", "wait 0.1");
		Assert.Equal("pandaCandyToppingScene Data/pandaCandyToppingScene/Panda 1_ 3", Sprite("toppings").spriteName);
		Play("tap cross", "tap toopings", "click 150 40");
		// The topping choice made before the store trip must still be selected afterwards.
		Assert.Equal(12, Game.selectedTopping);
		Play("tap walpapers", "click 150 40");
		Assert.Equal("backGround2 Data/backGround2/sc_itm_bg (12)", Sprite("wallpaper").spriteName);
		Play("tap funBtn", "click 150 40");
		Assert.Equal("StoreScene", Application.loadedLevelName);
	}

	[Fact]
	public void TheMenuRotationIsSharedWithTheManualCall() {
		Load(1);
		// The manual call must use the same rotation the menu uses.
		Play("wait 0.1", "native ads showChartboostAndLeadboltManually");
		Assert.Contains("showLeadBoltInterstitial", Printed);
		Play("tap store", "tap cross", "wait 0.1");
		Assert.Contains("[ads] Chartboost interstitial shown", Printed);
		// Split giving two parts means the first interstitial name was printed exactly once, so
		// leaving the store moved the rotation on instead of repeating that interstitial.
		Assert.Equal(2, Printed.Split("showLeadBoltInterstitial").Length);
		Play("native ads showLeadboltAlertManually");
		Assert.Contains("showAlert(YOUR_ANDROID_LEADBOLT_ALERT_ID)", Printed);
	}

	[Fact]
	public void ToppingVisitsRotateNoneHeyzapAdmobWithTheManualCall() {
		WalkTo(8);
		Assert.DoesNotContain("[ads] Heyzap interstitial shown", Printed);
		Play("tap cross", "tap eAT", "tap restart");
		// This plays one full round back to the topping level, which is the second topping visit
		// and must show an interstitial.
		Play("tap mangoFlavour", "wait 1", "tap juicer", "wait 2", "tap panda", "wait 1", "hold machineLever", "wait 1", "tap stick3", "wait 9");
		Assert.Equal(8, Level);
		Assert.Contains("[ads] Heyzap interstitial shown", Printed);
		Assert.DoesNotContain("[ads] AdMob interstitial shown", Printed);
		Play("native ads showAdmobAndHeyzapManually");
		Assert.Contains("[ads] AdMob interstitial shown", Printed);
	}

	[Theory]
	[InlineData(3, false)]
	[InlineData(4, true)]
	public void RateUsDialogShowsOnLaunchesDividedByThree(int launch, bool hidden) {
		// The launch count is stored one below the launch being tested, so the Load itself makes
		// it that launch. Launch 3 shows the dialog and launch 4 keeps it hidden.
		PlayerPrefs.SetInt("rating_dialog", launch - 1);
		Load(0);
		Play("wait 6");
		// Hidden means parked off-screen at x -6; the comparison is to 2 decimal places.
		Assert.Equal(hidden ? -6f : -0.114f, At("RatingDialog").x, 2);
	}

	[Fact]
	public void RateUsLaterRemovesTheDialogAndEmailWritesToUs() {
		PlayerPrefs.SetInt("rating_dialog", 2);
		Load(0);
		Play("wait 6", "tap email");
		Assert.Contains("[url] mailto:feedback@studio.example?subject=Feeback&body=", Printed);
		Play("tap later");
		Assert.Null(GameObject.Find("RatingDialog"));
		// Coming back to the menu recreates the dialog, but it must stay off-screen after "later".
		Play("tap play", "back", "wait 3");
		Assert.Equal(-6f, At("RatingDialog").x, 2);
	}

	[Fact]
	public void TheMouldFillsUpToTheFillLineBelowItsTop() {
		WalkTo(5);
		// The panda mould is 1 unit tall: the mask starts 0.68 below its centre, the line is 0.1
		// above it, and the mask rises 0.02 a frame.
		Assert.Equal(-0.68f, At("DepthMask").y, 3);
		Play("hold machineLever");
		// After 37 frames the mask has risen 0.74 to about 0.06, short of the line, so the juice
		// still plays. Two more frames bring it to 0.10 and the scene moves on.
		Engine.Run(37f / 60f);
		Assert.Equal("CandyMakerScene", Application.loadedLevelName);
		Assert.True(GameObject.Find("flavourJuice").GetComponent<tk2dSpriteAnimator>().Playing);
		Engine.Run(2f / 60f);
		Assert.Equal("StickScene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(2, 1)]
	[InlineData(3, 2)]
	[InlineData(4, 3)]
	[InlineData(5, 4)]
	[InlineData(6, 5)]
	[InlineData(7, 6)]
	[InlineData(8, 7)]
	public void BackKeyGoesToThePreviousScene(int level, int previous) {
		WalkTo(level);
		Play("back");
		// Every level from 2 to 8 steps back exactly one level.
		Assert.Equal(previous, Level);
	}

	[Theory]
	[InlineData("tap back")]
	[InlineData("tap backArrow")]
	[InlineData("tap cross")]
	[InlineData("back")]
	[InlineData("back 0.5")]
	public void StoreReturnsToTheSceneItCameFromWithoutItsMusic(string command) {
		WalkTo(2);
		Play("tap bananaFlavour", "wait 1", "wait 0.1");
		// The store must not bring its own music object.
		Assert.Null(GameObject.Find("StoreSound"));
		Play(command);
		Assert.Equal("FlavourScene", Application.loadedLevelName);
	}

	[Fact]
	public void HomeFromToppingsGivesTheMenuOneNewMusicObject() {
		WalkTo(8);
		GameObject music = GameObject.Find("bgSound");
		Play("tap cross", "tap home", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		GameObject menuMusic = GameObject.Find("bgSound");
		// Going home must create a new music object for the menu rather than carry the old one
		// over.
		Assert.NotSame(music, menuMusic);
		Assert.True(menuMusic.GetComponent<AudioSource>().isPlaying);
		Object.Destroy(menuMusic);
		// After destroying it, nothing is found, so only one music object exists.
		Assert.Null(GameObject.Find("bgSound"));
	}
}
