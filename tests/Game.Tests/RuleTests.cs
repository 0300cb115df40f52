/*
 * Pins the rules behind the jobs: offline pay, the price sequence, the buy gates, coin shortening,
 * merging limits, ad and rating branches, and the track recall cases. Tests seed PlayerPrefs
 * before Game.Start, and some replay a second scenario after Game.Clean in the same test.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the jobs rest on, grouped by part.</summary>
public class RuleTests
{
	public RuleTests()
	{
		Game.Clean();
	}

	/// <summary>
	/// Writes an exit time the given number of seconds ago and one place key per car level.
	/// totalNumCar ends as the last index, Length - 1, and stays unset when no level is given.
	/// </summary>
	static void AwayFor(int seconds, params string[] levels)
	{
		PlayerPrefs.SetString("sysString", DateTime.Now.AddSeconds(-seconds).ToBinary().ToString());
		for (int i = 0; i < levels.Length; i++)
		{
			PlayerPrefs.SetString("place" + i, levels[i]);
			PlayerPrefs.SetInt("totalNumCar", i);
		}
	}

	[Fact]
	public void OfflineEarningsGoByLevelAndWholeThreeSeconds()
	{
		AwayFor(300, "1", "30");
		Game.Start("wait 6");
		// Levels 1 and 30 together earn 155 per three-second period; 300 seconds gives 100
		// periods, so 15500, plus the 1000 starting coins.
		Assert.Equal("15500", Game.Text("BackScorePanel/2"));
		Assert.Equal(16500, Game.Score());

		Game.Clean();
		// Two seconds away is less than one whole period, so nothing is paid and no panel opens.
		AwayFor(2, "1");
		Game.Start("wait 6");
		Assert.False(Game.Shown("BackScorePanel"));
		Assert.Equal(1000, Game.Score());
	}

	[Fact]
	public void EscapeWithNoCarOnTheTrackSavesOnlyTheTime()
	{
		Game.Start("wait 6", "key Escape");
		Assert.True(PlayerPrefs.HasKey("sysString"));
		// With no running car neither place keys nor totalNumCar are written.
		Assert.False(PlayerPrefs.HasKey("place0"));
		Assert.False(PlayerPrefs.HasKey("totalNumCar"));
	}

	[Fact]
	public void ABalanceBelowZeroIsResetToHalfAMillion()
	{
		PlayerPrefs.SetInt("Score", -5);
		Game.Start("wait 6");
		// A negative saved balance is replaced by 500000 on launch.
		Assert.Equal(500000, Game.Score());
	}

	[Fact]
	public void BuyingWithTooFewCoinsShowsTheNoCoinPanel()
	{
		PlayerPrefs.SetInt("Score", 10);
		Game.Start("wait 6", "tap CarPanelButton");
		Assert.True(Game.Shown("NoCoinPanel"));
		// Ten coins are below the price of 50, so no coins are spent and no car is placed.
		Assert.Equal(10, Game.Score());
		Assert.Equal(0, Game.Find("Slot2").transform.childCount);
		Game.Do("wait 2");
		Assert.False(Game.Shown("NoCoinPanel"));
	}

	[Fact]
	public void EachPurchaseAddsATenthToThePriceUntilTheParkingIsFull()
	{
		Game.Start("wait 6");
		for (int i = 0; i < 8; i++)
		{
			Game.Do("tap CarPanelButton");
		}
		// Each price is the last one × 1.1 truncated: 55 × 1.1 = 60.5 → 60, 66 × 1.1 = 72.6 → 72,
		// and 94 × 1.1 = 103.4 → 103. With the two starting cars, eight purchases fill the
		// parking.
		Assert.Equal(1000 - (50 + 55 + 60 + 66 + 72 + 79 + 86 + 94), Game.Score());
		Assert.Equal(103, PlayerPrefs.GetInt("carPrice1"));
		Assert.False(Game.Shown("NoMoreParkingPanel"));
		Game.Do("tap CarPanelButton");
		Assert.True(Game.Shown("NoMoreParkingPanel"));
		// The refused ninth purchase leaves the price at 103.
		Assert.Equal(103, PlayerPrefs.GetInt("carPrice1"));
		Game.Do("wait 2");
		Assert.False(Game.Shown("NoMoreParkingPanel"));
	}

	[Fact]
	public void AShopEntryCanBeBoughtFromAScoreEqualToItsPrice()
	{
		PlayerPrefs.SetInt("LevelNumber", 3);
		PlayerPrefs.SetInt("Score", 49);
		Game.Start("wait 6", "tap ShopButton");
		Assert.False(Game.Find("Buy1").GetComponent<Button>().interactable);
		PlayerPrefs.SetInt("Score", 50);
		Game.Do("wait 0.02");
		// A score equal to the price is enough, and the button updates within one frame.
		Assert.True(Game.Find("Buy1").GetComponent<Button>().interactable);
	}

	[Fact]
	public void TheShopButtonIsNotUsableBelowLevelThree()
	{
		PlayerPrefs.SetInt("LevelNumber", 2);
		Game.Start("wait 6", "tap ShopButton");
		// The button is not interactable below level 3, so the tap only logs and the shop stays
		// closed.
		Assert.Contains("ShopButton is not interactable", Game.output.ToString());
		Assert.False(Game.Shown("Shop"));
	}

	[Fact]
	public void CarsOfTwoLevelsDoNotMerge()
	{
		// The first merge empties Slot0, so the purchase puts a level-1 car there next to the
		// level-2 car in Slot1.
		Game.Start("wait 6", "drag Slot0/0", "move Slot1", "touch Slot0/0 Slot1/0", "drop", "tap CarPanelButton");
		// The 0.3-second wait lets the refused car slide back to local x 0.
		Game.Do("drag Slot0/0", "move Slot1", "touch Slot0/0 Slot1/0", "drop", "wait 0.3");
		Assert.Equal("Car1(Clone)", Game.Find("Slot0/0").name);
		Assert.Equal(0f, Game.Find("Slot0/0").transform.localPosition.x);
		Assert.Equal("Car2(Clone)", Game.Find("Slot1/0").name);
		Assert.Equal(1, Game.Find("Slot1").transform.childCount);
		Assert.Equal("5/50", Game.Text("LevelPoint"));
	}

	[Fact]
	public void ARunningCarMergesOnlyWithTheMatchingCarItIsReleasedOn()
	{
		string[] dragTheRunningCar = { "wait 0.3", "drag Slot0/0", "move Slot1", "touch Slot0/0 Slot1/0" };
		Game.Start("wait 6");
		Game.Do(Game.Race);
		// The track has carried the car away from the race path.
		Game.Find("Slot0/0").transform.position = new Vector3(20f, 10f, 0f);
		Game.Do(dragTheRunningCar);
		// Parting from the car before touching the race path means the drop is judged on the path
		// alone: nothing merges and no points are given.
		Game.Do("part Slot0/0 Slot1/0", "touch Slot0/0 RacePath", "move Slot5", "drop");
		Assert.True(Game.Shown("RacePath"));
		Assert.Equal("Car1(Clone)", Game.Find("Slot1/0").name);
		Assert.Equal("0/50", Game.Text("LevelPoint"));

		Game.Clean();
		Game.Start("wait 6");
		Game.Do(Game.Race);
		Game.Find("Slot0/0").transform.position = new Vector3(20f, 10f, 0f);
		Game.Do(dragTheRunningCar);
		// Here the car still touches Slot1's car when it leaves the path, so the drop merges the
		// two.
		Game.Do("touch Slot0/0 RacePath", "part Slot0/0 RacePath", "drop");
		Assert.True(Game.Shown("RacePath"));
		Assert.Equal("Car2(Clone)", Game.Find("Slot1/0").name);
		Assert.Equal(1, Game.Find("Slot1").transform.childCount);
	}

	[Fact]
	public void TheUnlockPanelOpensOnlyOnANewHighestLevel()
	{
		PlayerPrefs.SetInt("UnLockedCar", 1);
		Game.Start("wait 6", "drag Slot0/0", "move Slot1", "touch Slot0/0 Slot1/0", "drop");
		Assert.Equal("Car2(Clone)", Game.Find("Slot1/0").name);
		Assert.False(Game.Shown("CarUnLockPanel"));
		// With UnLockedCar already 1, a merge to level 2 opens no panel and leaves the key as it
		// was.
		Assert.Equal(1, PlayerPrefs.GetInt("UnLockedCar"));
	}

	/// <summary>
	/// Amounts are truncated to two decimals with trailing zeros dropped: 1050 gives 1.05K, 1500
	/// gives 1.5K, and 1677721600 gives 1.67B, not 1.68B.
	/// </summary>
	[Theory]
	[InlineData(999, "999")]
	[InlineData(1000, "1K")]
	[InlineData(1050, "1.05K")]
	[InlineData(1500, "1.5K")]
	[InlineData(1000000, "1M")]
	[InlineData(1677721600, "1.67B")]
	public void CoinAmountsAreShortenedAndRoundedDown(int coins, string text)
	{
		Game.Start("wait 6");
		Assert.Equal(text, Game.Find("CoinConverter").GetComponent<coinConverter>().CoinMaker(coins));
	}

	[Fact]
	public void RemoveAdsShowsNoInterstitial()
	{
		PlayerPrefs.SetInt("RemoveAds", 1);
		Game.Start("wait 6", "tap SidebarButton");
		// The sidebar still opens; only the ad is left out.
		Assert.Equal(1, Game.Find("Sidebar").GetComponent<Animator>().GetInteger("sidebar"));
		Assert.DoesNotContain("interstitial shows", Game.output.ToString());
	}

	[Fact]
	public void EscapeQuitsOnceTheGameIsRated()
	{
		PlayerPrefs.SetInt("Rated", 1);
		Game.Start("wait 6", "key Escape");
		// Once rated, Escape quits at once with no rating panel.
		Assert.True(Player.quit);
		Assert.False(Game.Shown("RateUsPanel"));
	}

	[Fact]
	public void ACarReleasedOffTheRacePathSnapsBack()
	{
		// Parting from the path before the drop sends the car back to its slot rather than onto
		// the track.
		Game.Start("wait 6", "drag Slot0/0", "move RacePath", "touch Slot0/0 RacePath", "part Slot0/0 RacePath", "drop", "wait 0.3");
		GameObject car = Game.Find("Slot0/0");
		Assert.Equal(0f, car.transform.localPosition.y);
		Assert.Equal(-1f, car.transform.localPosition.z);
		Assert.False(Game.Find("Slot0").GetComponent<carBacController>().IsCarOnTrack);
		Assert.Empty(DragController.listOfCars);
	}

	[Fact]
	public void TheFinishLinePaysNothingToAParkedCar()
	{
		Game.Start("wait 6", "touch Slot0/0 FinishLine");
		Assert.Equal(1000, Game.Score());
		// A parked car touching the finish line pays nothing and leaves the label empty.
		Assert.Equal("", Game.Text("FinishScoreAnim"));
	}

	[Fact]
	public void ACarReturnedByCarBackCanRaceAgain()
	{
		Game.Start("wait 6");
		Game.Do(Game.Race);
		GameObject car = Game.Find("Slot0/0");
		// carBack is called straight on the car, bypassing the slot tap, to check that the car can
		// be raced again afterwards.
		car.GetComponent<DragController>().carBack();
		Game.Do("wait 0.1");
		Game.Do(Game.Race);
		Game.Do("wait 0.1");
		Assert.True(car.GetComponent<Rigidbody2D>().velocity.y > 0);
	}

	[Fact]
	public void TappingASlotRecallsOnlyACarOnTheTrack()
	{
		Game.Start("wait 6");
		Game.Do(Game.Race);
		// Slot1 holds a parked car and Slot5 is empty, so neither tap recalls anything and Slot0's
		// car keeps running.
		Game.Do("click Slot1", "click Slot5");
		Assert.True(Game.Find("Slot0").GetComponent<carBacController>().IsCarOnTrack);
		Assert.Equal(10f, Game.Find("Slot0/0").transform.position.y);
		Assert.Single(DragController.listOfCars);
	}

	[Fact]
	public void TilesOfTwoIdsRestartTheirAnimationsInstead()
	{
		Game.Start("wait 6", "click TileA", "click TileC");
		Assert.True(Game.Find("TileA").GetComponent<Animator>().enabled);
		Assert.True(Game.Find("TileC").GetComponent<Animator>().enabled);
		// Tiles keeps all three of its children, so no tile is removed and no merged tile is
		// added.
		Assert.Equal(3, Game.Find("Tiles").transform.childCount);
	}
}
