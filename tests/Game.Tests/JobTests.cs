/*
 * Plays the example game through scripted commands (wait, tap, click, drag, move, touch, part,
 * drop, key) and checks each visible job against the labels, the scene objects and the saved
 * PlayerPrefs keys. Each test starts from an empty prefs file, may seed keys first, then calls
 * Game.Start, which resets the shared statics and replays the launch. Most tests open with "wait
 * 6" because the splash hands over to the gameplay scene only after five seconds. Game.Race drags
 * the car in Slot0 onto the race path and drops it there, the common setup for the track tests.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game, played through the example.</summary>
public class JobTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this constructor empties the prefs file
	/// before each one and no saved key leaks between tests.
	/// </summary>
	public JobTests()
	{
		Game.Clean();
	}

	[Fact]
	public void SplashLoadsTheGameplaySceneAfterFiveSeconds()
	{
		// 4.9 seconds is just short of the five-second splash delay and 0.2 more passes it, so the
		// test pins the switch between the two waits.
		Game.Start("wait 4.9");
		Assert.True(Game.Shown("Splash"));
		Game.Do("wait 0.2");
		Assert.False(Game.Shown("Splash"));
		Assert.True(Game.Shown("CarParking"));
	}

	[Fact]
	public void TimeAwayPaysTheSavedCarsOnLaunch()
	{
		// The exit time is stored as DateTime.ToBinary text, the same form the Escape test reads
		// back.
		PlayerPrefs.SetString("sysString", DateTime.Now.AddSeconds(-300).ToBinary().ToString());
		PlayerPrefs.SetString("place0", "2");
		PlayerPrefs.SetInt("Score", 100);
		Game.Start("wait 6");
		// 300 seconds away gives 100 whole three-second periods, and one saved level-2 car earns
		// 10 a period: 100 × 10 = 1000, added to the seeded 100 for 1100.
		Assert.Equal("1000", Game.Text("BackScorePanel/2"));
		Assert.Equal(1100, Game.Score());
		// The place keys are removed once paid, so the same absence is not paid twice.
		Assert.False(PlayerPrefs.HasKey("place0"));
		Game.Do("tap BackScoreClose");
		Assert.False(Game.Shown("BackScorePanel"));
	}

	[Fact]
	public void EscapeSavesTheExitTimeAndTheCarsOnTheTrack()
	{
		Game.Start("wait 6");
		Game.Do(Game.Race);
		Game.Do("key Escape");
		DateTime saved = DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("sysString")));
		Assert.True((DateTime.Now - saved).TotalSeconds < 60);
		// place0 holds the level of the car on the track, and totalNumCar holds the index of the
		// last saved car, 0 for one car.
		Assert.Equal("1", PlayerPrefs.GetString("place0"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalNumCar"));
	}

	[Fact]
	public void FirstLaunchStartsWithAThousandCoinsOnTheLabels()
	{
		Game.Start("wait 6");
		Assert.Equal(1000, Game.Score());
		// With no saved score the balance starts at 1000, which both coin labels shorten to "1K";
		// 50 is the first price of a level-1 car.
		Assert.Equal("1K", Game.Text("CoinsText"));
		Assert.Equal("1K", Game.Text("CoinsTextGamePlay"));
		Assert.Equal("50", Game.Text("CarPanelButtonText"));
		Assert.Equal("0", Game.Text("ScoreText"));
		PlayerPrefs.SetInt("Score", 26214400);
		// One 0.02-second frame is enough for the labels to pick up a score changed behind the
		// game's back: 26214400 becomes 26.21M, truncated from 26.2144.
		Game.Do("wait 0.02");
		Assert.Equal("26.21M", Game.Text("CoinsText"));
	}

	[Fact]
	public void ShopOpensAndClosesFromLevelThree()
	{
		PlayerPrefs.SetInt("LevelNumber", 3);
		Game.Start("wait 6", "tap ShopButton");
		Assert.True(Game.Shown("Shop"));
		Assert.True(Game.Shown("ShopClose"));
		Game.Do("tap ShopClose");
		Assert.False(Game.Shown("Shop"));
		Assert.False(Game.Shown("ShopClose"));
	}

	[Fact]
	public void ShopEntriesShowDefaultPricesAndGateBuyingOnTheScore()
	{
		PlayerPrefs.SetInt("LevelNumber", 3);
		Game.Start("wait 6", "tap ShopButton");
		Assert.Equal("50", Game.Text("Buy1/0"));
		// 26214400 is 50 doubled nineteen times; the figures fit a price doubling per level, which
		// puts Buy5 at 800 and Buy6 at 1600 against the 1000 starting coins.
		Assert.Equal("26.21M", Game.Text("Buy20/0"));
		Assert.Equal(268435456, PlayerPrefs.GetInt("carPrice30"));
		Assert.True(Game.Find("Buy5").GetComponent<Button>().interactable);
		Assert.False(Game.Find("Buy6").GetComponent<Button>().interactable);
	}

	[Fact]
	public void BuyingPutsACarInTheFirstFreeSlotAndRaisesThePrice()
	{
		Game.Start("wait 6", "tap CarPanelButton");
		// Slots 0 and 1 hold the two starting cars, so the first free slot is Slot2.
		Assert.Equal("Car1(Clone)", Game.Find("Slot2/0").name);
		Assert.Equal(950, Game.Score());
		// The next price is the old one plus a tenth: 50 + 5 = 55.
		Assert.Equal("55", Game.Text("CarPanelButtonText"));
		Assert.Equal(1, PlayerPrefs.GetInt("Parking0"));
		Assert.True(Game.Shown("CarPurchasedPanel"));
		// The purchase panel hides itself after about two seconds.
		Game.Do("wait 2");
		Assert.False(Game.Shown("CarPurchasedPanel"));
	}

	[Fact]
	public void SpawnPutsAFreeCarInTheFirstFreeSlot()
	{
		Game.Start("wait 6", "tap SpawnButton");
		Assert.StartsWith("Car", Game.Find("Slot2/0").name);
		Assert.Equal(0, Game.Find("Slot3").transform.childCount);
		Assert.Equal(1000, Game.Score());
	}

	[Fact]
	public void TwoCarsOfOneLevelMergeIntoTheNext()
	{
		// The dragged car is touched against the other level-1 car before the drop, which is what
		// makes the drop a merge.
		Game.Start("wait 6", "drag Slot0/0", "move Slot1", "touch Slot0/0 Slot1/0", "drop");
		Assert.Equal("Car2(Clone)", Game.Find("Slot1/0").name);
		Assert.Equal(1, Game.Find("Slot1").transform.childCount);
		Assert.Equal(0, Game.Find("Slot0").transform.childCount);
		// A merge gives 5 level points towards the first target of 50, and a level 2 car is a new
		// highest level, so the unlock panel opens.
		Assert.Equal("5/50", Game.Text("LevelPoint"));
		Assert.True(Game.Shown("CarUnLockPanel"));
		Assert.Equal(2, PlayerPrefs.GetInt("Parking0"));
	}

	[Fact]
	public void LevelPointsRaiseTheLevelAndTheTargetByHalf()
	{
		PlayerPrefs.SetInt("LevelObtainPoint", 200);
		Game.Start("wait 6");
		Assert.Equal("3", Game.Text("LevelNumber"));
		// The target grows by half and is truncated: 50, then 75, then 112. The saved 200 points
		// pay 50 and 75 for two level-ups and leave 75 towards 112.
		Assert.Equal("75/112", Game.Text("LevelPoint"));
	}

	[Fact]
	public void ACarReleasedOnTheRacePathRuns()
	{
		Game.Start("wait 6");
		Game.Do(Game.Race);
		GameObject car = Game.Find("Slot0/0");
		Assert.True(Game.Find("Slot0").GetComponent<carBacController>().IsCarOnTrack);
		// The running car stays Slot0's first child while a placeholder object takes index 1, so
		// the slot keeps its place while its car is away.
		Assert.Equal("CarGone(Clone)", Game.Find("Slot0/1").name);
		Assert.Equal("Runningcar1", car.GetComponent<Image>().sprite.name);
		Assert.Equal(10f, car.transform.position.y);
		// The trail is off on release and comes on within the first second of the run.
		Assert.False(car.GetComponent<TrailRenderer>().enabled);
		Game.Do("wait 1");
		Assert.True(car.GetComponent<TrailRenderer>().enabled);
		Assert.True(car.GetComponent<Rigidbody2D>().velocity.y > 0);
	}

	[Fact]
	public void TheFinishLinePaysTheCarsPrize()
	{
		Game.Start("wait 6");
		Game.Do(Game.Race);
		Game.Do("touch Slot0/0 FinishLine");
		Assert.Equal(1010, Game.Score());
		// A level-1 car crossing the finish line pays 10 coins and shows the amount on the
		// floating label.
		Assert.Equal("+10", Game.Text("FinishScoreAnim"));
	}

	[Fact]
	public void TappingTheSlotBringsItsCarBackFromTheTrack()
	{
		Game.Start("wait 6");
		Game.Do(Game.Race);
		Game.Do("click Slot0");
		GameObject car = Game.Find("Slot0/0");
		Assert.False(Game.Find("Slot0").GetComponent<carBacController>().IsCarOnTrack);
		Assert.Equal(1, Game.Find("Slot0").transform.childCount);
		// A recalled car is back in its slot at local y 0 and z -1, with the parked sprite, and it
		// leaves the static list of running cars.
		Assert.Equal(-1f, car.transform.localPosition.z);
		Assert.Equal(0f, car.transform.localPosition.y);
		Assert.Equal("Realcar1", car.GetComponent<Image>().sprite.name);
		Assert.Empty(DragController.listOfCars);
	}

	[Fact]
	public void TheDeleteZoneRemovesACarAndSavesTheParkingList()
	{
		Game.Start("wait 6", "tap CarPanelButton", "touch Slot2/0 Delete");
		Assert.Equal(0, Game.Find("Slot2").transform.childCount);
		// Deleting the only bought car removes the Parking0 key instead of leaving a stale level
		// behind.
		Assert.False(PlayerPrefs.HasKey("Parking0"));
	}

	[Fact]
	public void OpeningTheSidebarShowsAnInterstitial()
	{
		Game.Start("wait 6", "tap SidebarButton");
		// The sidebar's animator integer is 1 when opened and 2 when closed; only the opening
		// shows an interstitial.
		Assert.Equal(1, Game.Find("Sidebar").GetComponent<Animator>().GetInteger("sidebar"));
		Assert.Contains("AdMob interstitial shows", Game.output.ToString());
		Game.Do("tap SidebarButton");
		Assert.Equal(2, Game.Find("Sidebar").GetComponent<Animator>().GetInteger("sidebar"));
		Assert.DoesNotContain("Chartboost", Game.output.ToString());
		// The second opening shows the Chartboost ad that the first one cached.
		Game.Do("tap SidebarButton");
		Assert.Contains("Chartboost interstitial shows", Game.output.ToString());
	}

	[Fact]
	public void TheSoundButtonTurnsTheMusicOffAndOn()
	{
		Game.Start("wait 6", "tap Sound");
		Assert.Equal("soundOff", Game.Find("Sound").GetComponent<Image>().sprite.name);
		Assert.False(Game.Find("BgMusic").GetComponent<AudioSource>().enabled);
		Game.Do("tap Sound");
		Assert.Equal("soundOn", Game.Find("Sound").GetComponent<Image>().sprite.name);
		Assert.True(Game.Find("BgMusic").GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void EscapeAsksForARatingAndClosingItQuits()
	{
		Game.Start("wait 6", "tap RateButton");
		Assert.True(Game.Shown("RateUsPanel"));
		// A second Start replays a fresh launch on the same prefs, so Escape opens the rating
		// panel rather than quitting while the game is unrated.
		Game.Start("wait 6", "key Escape");
		Assert.True(Game.Shown("RateUsPanel"));
		Assert.False(Player.quit);
		Game.Do("tap RateClose");
		Assert.True(Player.quit);
	}

	[Fact]
	public void TheGameStartsWithTwoLevelOneCars()
	{
		Game.Start("wait 6");
		Assert.Equal("Car1(Clone)", Game.Find("Slot0/0").name);
		Assert.Equal("Car1(Clone)", Game.Find("Slot1/0").name);
		// Both starting cars sit at local z -1, the same depth a recalled car returns to.
		Assert.Equal(-1f, Game.Find("Slot1/0").transform.localPosition.z);
		Assert.Equal(0, Game.Find("Slot2").transform.childCount);
	}

	[Fact]
	public void EachSlotLogsWhenItsSavedParkingIsOccupied()
	{
		PlayerPrefs.SetInt("Parking3", 1);
		Game.Start("wait 6");
		// Each slot logs its own index when its saved Parking key is set, so only slot 3 logs
		// here.
		Assert.Contains("3 Car is occopied", Game.output.ToString());
		Assert.DoesNotContain("2 Car is occopied", Game.output.ToString());
	}

	[Fact]
	public void TwoTilesOfOneIdMakeAMergedTile()
	{
		Game.Start("wait 6", "click TileA", "click TileB");
		Assert.Equal("MergedTile(Clone)", Game.Find("Tiles/1").name);
		Assert.False(Game.Shown("TileA"));
		Assert.False(Game.Shown("TileB"));
		// After a merge the first selected tile is cleared, so the next click starts a new pair.
		Assert.Null(AppController.firstCar);
	}

	[Fact]
	public void TappingTheBonusRemovesIt()
	{
		Game.Start("wait 6", "click Bonus");
		Assert.False(Game.Shown("Bonus"));
	}

	[Fact]
	public void ThePusherIsPushedEveryPhysicsStep()
	{
		Game.Start("wait 6");
		Rigidbody2D body = Game.Find("Pusher").GetComponent<Rigidbody2D>();
		float speed = body.velocity.y;
		Game.Do("wait 1");
		float gained = body.velocity.y - speed;
		Assert.True(speed > 0);
		Assert.True(gained > 0);
		// At twice the frame rate the push over one second stays the same.
		Time.deltaTime = 0.01f;
		try
		{
			Game.Do("wait 1");
		}
		finally
		{
			Time.deltaTime = 0.02f;
		}
		// The second second's gain must equal the first to three decimal places, which holds only
		// if each push scales with the frame's deltaTime.
		Assert.Equal(gained, body.velocity.y - speed - gained, 3);
	}
}
