/*
 * Drives the shop screen of a new game with clicks to check buying, selling, unlocking and
 * upgrading, asserting the shown amounts and the gold or crystals in _game_variablesB. Every test
 * starts from OpenShop, then writes inventory or currency fields directly between clicks to reach
 * each edge case.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	static void OpenShop()
	{
		NewGame();
		Click("Shop");
	}

	[Fact]
	public void BuyingTakesGoldWithinCapacityAndLimit()
	{
		OpenShop();
		// At 10 a warrior buy goes through and costs 100 of the starting 1000 gold; at 20 neither
		// the amount nor the gold moves.
		_game_variablesB.inventory_amount["warrior"] = "10";
		Click("buy warrior");
		Assert.Equal("11", Text("warrior amount"));
		Assert.Equal(900, _game_variablesB.gold);
		_game_variablesB.inventory_amount["warrior"] = "20";
		Click("buy warrior");
		Assert.Equal("20", Text("warrior amount"));
		Assert.Equal(900, _game_variablesB.gold);
		_game_variablesB.inventory_active["bomb"] = "true";
		Click("buy bomb");
		Assert.Equal("0", Text("bomb amount"));
		// 900 gold could not buy a bomb; with 5000 one bomb costs 1000, and a limit of 1 then
		// blocks the next buy.
		_game_variablesB.gold = 5000;
		Click("buy bomb");
		Assert.Equal("1", Text("bomb amount"));
		Assert.Equal(4000, _game_variablesB.gold);
		Get<OT_buttonBuyObject>("buy bomb").limit = 1;
		Click("buy bomb");
		Assert.Equal(4000, _game_variablesB.gold);
	}

	[Fact]
	public void SellingRefundsEightyPercentWhileAnyAreLeft()
	{
		OpenShop();
		Click("sell warrior");
		Assert.Equal("19", Text("warrior amount"));
		// Selling one of 20 warriors pays back 80, so 1000 becomes 1080; with no axemen left,
		// nothing is paid.
		Assert.Equal(1080, _game_variablesB.gold);
		Click("sell axeman");
		Assert.Equal("0", Text("axeman amount"));
		Assert.Equal(1080, _game_variablesB.gold);
	}

	[Fact]
	public void UnlockingSpendsCrystalsAndUncoversTheBuyButton()
	{
		OpenShop();
		_game_variablesB.inventory_amount["warrior"] = "0";
		Click("unlock hero");
		Click("buy hero");
		Assert.Equal(100, _game_variablesB.crystals);
		Assert.Equal("0", Text("hero amount"));
		// The starting 100 crystals cannot unlock; from 400 the unlock takes 350 and replaces the
		// unlock button with the hero's unlocked state.
		_game_variablesB.crystals = 400;
		Click("unlock hero");
		Assert.Equal(50, _game_variablesB.crystals);
		Assert.True(Find("hero unlocked"));
		Assert.Null(Find("unlock hero"));
		Click("buy hero");
		Assert.Equal("1", Text("hero amount"));
	}

	[Fact]
	public void UpgradingRaisesTheLevelUpToItsCap()
	{
		OpenShop();
		Click("upgrade warrior");
		Assert.Equal("UPGRADE 0/4", Text("Upgrade Description"));
		Assert.Equal("1000", Text("Upgrade Cost"));
		GameObject menu = Find("Upgrade Menu");
		Click("Buy Upgrade");
		Assert.Equal("1", _game_variablesB.inventory_level["warrior"]);
		Assert.Equal(0, _game_variablesB.gold);
		Assert.False(menu.activeSelf);
		// At level 4, the cap, reopening the menu closes it again within a frame and removes the
		// upgrade button, even with gold to spare.
		_game_variablesB.gold = 100000;
		_game_variablesB.inventory_level["warrior"] = "4";
		menu.SetActive(true);
		Player.Run(0.1f);
		Assert.Null(Find("upgrade warrior"));
		Assert.False(menu.activeSelf);
		Assert.Equal(100000, _game_variablesB.gold);
	}
}
