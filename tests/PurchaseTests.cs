using System;
using System.Linq;
using AndroidSide;
using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PurchaseTests
{
	// The test's own call: the Android side answers the next orders paid.
	static Level PaidLevel()
	{
		Level level = Level.Lay();
		Activity.answer = "STATE_COMPLETE_OK|6|YIDONGKA";
		GameData.GetInstance().VIP = false;
		return level;
	}

	static string LastCall()
	{
		return Activity.calls.Last();
	}

	[Fact]
	public void BoughtStaminaIsShownWithTheSuccessPanelAndTheLevelReloads()
	{
		Level level = PaidLevel();
		// The stamina values are running totals across the three buys: 48, then +60 to 108, then
		// +150 to 258.
		var buys = new (Action buy, int order, string stamina)[] {
			(level.shop.OnClickBuyInShopBy_SixYuan, 3, "48"),
			(level.shop.OnClickBuyInShopBy_TenYuan, 2, "108"),
			(level.shop.OnClickBuyInShopBy_TwentyYuan, 1, "258") };
		foreach (var b in buys)
		{
			// The success panel is hidden first, so each buy has to show it itself.
			level.success.gameObject.SetActive(false);
			Assert.Contains("level loaded: Level 1", GameTests.Logged(b.buy));
			Assert.Equal("MyCallJava(OrderPrice, " + b.order + ")", LastCall());
			Assert.Equal(b.stamina, level.display.intentsText.text);
			Assert.True(level.success.gameObject.activeSelf);
			Assert.False(InAppPayments.NoIntents);
		}
	}

	[Fact]
	public void BoughtCoinsReviveAtDeathAndRefreshTheDisplays()
	{
		Level level = PaidLevel();
		// The coins are running totals: 2, +7 to 9, +19 to 28, +3 to 31, +8 to 39, +20 to 59. Only
		// the first three buys revive the bike, so the revive count stays at 3 after them.
		var buys = new (Action buy, int order, int coins, int revives)[] {
			(level.shop.OnClickBuy_WuYuan, 5, 2, 1),
			(level.shop.OnClickBuy_ShiYuan, 6, 9, 2),
			(level.shop.OnClickBuy_ErShiYuan, 7, 28, 3),
			(level.shop.OnClickBuyInShopBy_WuYuan, 5, 31, 3),
			(level.shop.OnClickBuyInShopBy_ShiYuan, 6, 39, 3),
			(level.shop.OnClickBuyInShopBy_ErShiYuan, 7, 59, 3) };
		foreach (var b in buys)
		{
			b.buy();
			Assert.Equal("MyCallJava(OrderPrice, " + b.order + ")", LastCall());
			Assert.Equal(b.coins, PlayerPrefs.GetInt("RebornCoin"));
			Assert.Equal(b.revives, level.bike.revives);
			Assert.False(BuyIentensManager.isReborn);
		}
		// The coin displays refresh only during a frame, so they show 59 only after Engine.Frame.
		Engine.Frame();
		Assert.Equal("59", level.revive.rebornCoinNum.text);
		Assert.Equal("59", level.display.coinText.text);
	}

	[Fact]
	public void ABoughtReviveRevivesTheBike()
	{
		Level level = PaidLevel();
		level.shop.OnClickBuy_Revevie();
		Assert.Equal("MyCallJava(OrderPrice, 4)", LastCall());
		Assert.Equal(1, level.bike.revives);
	}

	[Fact]
	public void ABoughtSkipCompletesTheLevelAndLoadsTheNextOrTheLevelsMenu()
	{
		Level level = PaidLevel();
		// Level 2 is locked first, so the skip itself must unlock it.
		MadLevelProfile.SetLocked("Level 2", true);
		level.shop.JumpActive();
		level.shop.OnClickBuy_JumpLevel();
		Assert.Equal("MyCallJava(OrderPrice, 0)", LastCall());
		Assert.True(MadLevelProfile.GetLevelBoolean("Level 1", "completed"));
		Assert.False(MadLevelProfile.GetLevelBoolean("Level 2", "locked"));
		Assert.Equal("31", level.display.intentsText.text);
		Assert.Equal("Level 2", Application.loadedLevelName);
		Assert.False(level.shop.Jumppanel.activeSelf);

		// A second skip, now from Level 2, completes that level and loads Levels instead of a next
		// level.
		level.shop.OnClickBuy_JumpLevel();
		Assert.True(MadLevelProfile.GetLevelBoolean("Level 2", "completed"));
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	[Fact]
	public void AnUnpaidOrCancelledOrderGrantsNothing()
	{
		// No paid answer is set here, so the order places the call but must grant and store
		// nothing.
		Level level = Level.Lay();
		level.shop.OnClickBuyInShopBy_SixYuan();
		Assert.Equal("MyCallJava(OrderPrice, 3)", LastCall());
		Assert.False(PlayerPrefs.HasKey("currentIntents"));
		Assert.False(level.success.gameObject.activeSelf);
		Assert.False(InAppPayments.NoIntents);
		Activity.answer = "STATE_COMPLETE_CANCEL|5|LIANTONGKA";
		level.shop.OnClickBuyInShopBy_WuYuan();
		Assert.False(PlayerPrefs.HasKey("RebornCoin"));
	}

	[Fact]
	public void VipIsBoughtAndThenNoAdIsShown()
	{
		Level level = PaidLevel();
		VIPBuyControl vip = Level.Make<VIPBuyControl>("VIPPanel");
		vip.BuyVip();
		Assert.Equal("MyCallJava(OrderPrice, 8)", LastCall());
		Assert.True(GameData.GetInstance().VIP && PlayerPrefs.HasKey("SVIP"));
		// A destroyed Unity object compares equal to null, so this checks that buying destroyed
		// the panel.
		Assert.True(vip == null);
		GameData.GetInstance().CurrentIntents = 0;
		Level.Make<VIPBuyControl>("VIPPanel").CloseThisGame();
		Assert.Equal("Level 1", Application.loadedLevelName);
		// The last call is still the VIP order, so no ad was requested for a VIP player.
		Assert.Equal("MyCallJava(OrderPrice, 8)", LastCall());
		GameData.GetInstance().VIP = false;
	}

	[Fact]
	public void ClosingWithoutVipOrStaminaReturnsToLevelsThenShowsTheAd()
	{
		Level.Lay();
		GameData.GetInstance().VIP = false;
		GameData.GetInstance().CurrentIntents = 1;
		Level.Make<VIPBuyControl>("VIPPanel").CloseThisGame();
		Assert.Equal("Level 1", Application.loadedLevelName);
		GameData.GetInstance().CurrentIntents = 0;
		Level.Make<VIPBuyControl>("VIPPanel").CloseThisGame();
		Assert.Equal("Levels", Application.loadedLevelName);
		// Each close asks for the ad, whatever the stamina.
		Assert.Equal(new[] { "ShowAD(1)", "ShowAD(1)" }, Activity.calls);
	}

	[Fact]
	public void TheAndroidSidesPayChannelDecidesWhoShowsTheChoice()
	{
		Level.Lay();
		GameObject android = Level.Make<AndroidContorl>("AndroidContorl").gameObject;
		InAppPayments.index = 3;
		foreach (string channel in new[] { "SMSPAY", "OTHERPAY", "GAMEUI" })
		{
			android.SendMessage("GetJavaUI", channel);
			InAppPayments.choosePay();
		}
		// Three channels produce only two calls, so one of the channels makes no call.
		Assert.Equal(new[] { "MyCallJava(, 3)", "MyCallJava(, 3)" }, Activity.calls);

		ChoosePay choose = Level.Make<ChoosePay>("ChoosePay");
		ChoosePay.payInfo = EnumPayInfo.PayType.SIXRMB;
		choose.CloseUI();
		Assert.Equal(EnumPayInfo.PayType.UnPayType, ChoosePay.payInfo);
		Assert.False(choose.gameObject.activeSelf);
		choose.gameObject.SetActive(true);
		choose.SMSPay();
		Assert.False(choose.gameObject.activeSelf);
	}

	[Fact]
	public void EachCarrierIsReportedToUmengAndNoSimIsNot()
	{
		Level.Lay();
		InAppPayments payments = InAppPayments.GetInstance();
		foreach (string data in new[] { "6|30000|YIDONGKA", "10|30001|LIANTONGKA", "20|30002|DIANXINKA", "2|30003|NOSIM" })
		{
			payments.SendDataToUmeng(data);
		}
		// The NOSIM entry must not be reported. The amount reported is the first field of each
		// entry.
		Assert.Equal(new[] { (6.0, Umeng.GA.PaySource.移动), (10.0, Umeng.GA.PaySource.联通), (20.0, Umeng.GA.PaySource.电信) }, Umeng.GA.pays);
	}

	[Fact]
	public void VideosAreAskedForAndTheRewardPanelShowsItsReward()
	{
		Level.Lay();
		GameData.GetInstance().VIP = false;
		VideoPanel videos = Level.Make<VideoPanel>("VideoPanel");
		videos.PowerVideo();
		videos.RevelVideo();
		VideoSucessPanel panel = Level.Make<VideoSucessPanel>("VideoSucessPanel");
		panel.powerSprite = new GameObject("Power");
		panel.reveSprite = new GameObject("Revive");
		panel.powerSprite.SetActive(false);
		panel.reveSprite.SetActive(false);
		panel.toolText = Level.Make<Text>("ToolText");
		panel.PowerOrRevevie(0);
		Assert.True(panel.powerSprite.activeSelf && !panel.reveSprite.activeSelf);
		Assert.Equal("体力x2", panel.toolText.text);
		panel.powerSprite.SetActive(false);
		panel.PowerOrRevevie(1);
		Assert.True(panel.reveSprite.activeSelf && !panel.powerSprite.activeSelf);
		Assert.Equal("复活券x1", panel.toolText.text);
		panel.ClosePanel();
		Assert.True(panel == null);
		// VIP is off, so closing the reward panel also requests an ad.
		Assert.Equal(new[] { "ShowVideoAD(0)", "ShowVideoAD(1)", "ShowAD(1)" }, Activity.calls);
	}

	[Fact]
	public void TheAndroidSidesExitQuitsTheGame()
	{
		Level.Lay();
		InAppPayments.GetInstance().gameObject.SendMessage("ExitGame");
		Assert.True(Application.quitRequested);
	}
}
