using System;
using System.IO;
using MadLevelManager;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	// What the game logs while the action runs.
	public static string Logged(Action action)
	{
		// Console output is put back in finally, so an action that throws cannot leave later tests
		// writing into this log.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); } finally { Console.SetOut(console); }
		return log.ToString();
	}

	[Fact]
	public void PlayerDataIsReadFromAndSavedToPlayerPrefs()
	{
		Level.Lay();
		GameData data = GameData.GetInstance();
		data.SetIntentsData(5);
		// This is read back from PlayerPrefs rather than the property, so the setter must write to
		// storage and not only keep the value in memory.
		Assert.Equal(35, PlayerPrefs.GetInt("currentIntents"));
		data.SubIntentsData(10);
		Assert.Equal(25, data.CurrentIntents);
		data.SetRebornData(2);
		Assert.Equal(3, data.Reborn);
		data.SubRebornData(1);
		Assert.Equal(2, PlayerPrefs.GetInt("RebornCoin"));
		data.SetVip("yes");
		Assert.True(data.VIP && PlayerPrefs.HasKey("SVIP"));
		// VIP lives in static state that later tests share, so it is cleared before this test
		// ends.
		data.VIP = false;
	}

	[Fact]
	public void ShopAndSkipDialogsOpen()
	{
		Level level = Level.Lay();
		level.shop.OnClickBuy();
		Assert.True(level.shop.ShopPanel.activeSelf);
		Assert.False(level.shop.gameObject.activeSelf);
		level.shop.JumpActive();
		Assert.True(level.shop.Jumppanel.activeSelf);
		// The shop is hidden before each platform, so each check sees only what OnClik_JumpNextBtn
		// does. LinuxPlayer is expected to leave the shop hidden, and the other platforms to show
		// it.
		foreach (RuntimePlatform platform in new[] { RuntimePlatform.LinuxPlayer, RuntimePlatform.WindowsEditor, RuntimePlatform.Android })
		{
			level.shop.gameObject.SetActive(false);
			Application.platform = platform;
			level.shop.OnClik_JumpNextBtn();
			Assert.Equal(platform != RuntimePlatform.LinuxPlayer, level.shop.gameObject.activeSelf);
		}
	}

	[Fact]
	public void CancelReturnsToLevelsWhenOutOfStaminaOrFromAnotherDialog()
	{
		Level level = Level.Lay();
		level.shop.OnClickCancel();
		Assert.Equal("Levels", Application.loadedLevelName);
		Assert.False(level.shop.gameObject.activeSelf);

		level = Level.Lay();
		level.shop.JumpNextFun();
		PlayerPrefs.SetInt("currentIntents", 1);
		level.shop.OnClickCancel();
		PlayerPrefs.SetInt("currentIntents", 0);
		// With stamina at zero, the infinite flag alone decides: while it is set, cancel stays in
		// Level 1, and once it is cleared, cancel goes back to Levels.
		PlayerPrefs.SetInt("infinite", 1);
		level.shop.OnClickCancel();
		Assert.Equal("Level 1", Application.loadedLevelName);
		PlayerPrefs.SetInt("infinite", 0);
		level.shop.OnClickCancel();
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	[Fact]
	public void ACoinRevivesTheBikeAndNoCoinsShowTheCoinPanel()
	{
		Level level = Level.Lay();
		PlayerPrefs.SetInt("RebornCoin", 2);
		Engine.Frame();
		Assert.True(level.revive.reborn.activeSelf);
		Assert.Equal("2", level.revive.rebornCoinNum.text);
		level.revive.RebornClick();
		Engine.Frame();
		Assert.Equal(1, level.bike.revives);
		Assert.Equal("1", level.revive.rebornCoinNum.text);
		Assert.Equal("1", level.display.coinText.text);

		PlayerPrefs.SetInt("RebornCoin", 0);
		// The static isUpdateData asks for a refresh on the next frame, and that frame must lower
		// it again.
		rebornContorl.isUpdateData = true;
		Engine.Frame();
		Assert.True(level.revive.coinContorl.activeSelf);
		Assert.False(level.revive.reborn.activeSelf);
		Assert.False(rebornContorl.isUpdateData);
	}

	[Fact]
	public void PauseMenuResumesRestartsAndLeaves()
	{
		Level level = Level.Lay();
		level.pauseMenu.OnClick_ResumeBtn();
		Assert.Equal(1, level.bike.resumes);
		Assert.Contains("level loaded: Level 1", Logged(level.pauseMenu.OnClick_RestartBtn));
		Assert.Equal(1, PlayerPrefs.GetInt("Level 1"));
		level.pauseMenu.OnClick_MainMenuBtn();
		Assert.Equal("mainmenusnow", Application.loadedLevelName);
	}

	[Fact]
	public void PickupsEarnTheirStarsAndVanish()
	{
		Level.Lay();
		foreach (string star in new[] { "Star1", "Star2", "Star3" })
		{
			GameObject.Find(star).SendMessage("OnTriggerEnter");
			Assert.Null(GameObject.Find(star));
		}
		Assert.True(MadLevelProfile.GetLevelBoolean("Level 1", "star_1"));
		Assert.True(MadLevelProfile.GetLevelBoolean("Level 1", "star_2"));
		Assert.True(MadLevelProfile.GetLevelBoolean("Level 1", "star_3"));
	}

	[Fact]
	public void HoldingEscapeLoadsTheMainMenu()
	{
		Level.Lay();
		Engine.Frame();
		Assert.Equal("Level 1", Application.loadedLevelName);
		// A held key is only read during a frame, so the scene changes only after Engine.Frame.
		Input.held.Add(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("mainmenusnow", Application.loadedLevelName);
	}

	[Fact]
	public void CameraFollowsTheBikeAtItsOwnDepth()
	{
		Level level = Level.Lay();
		// The camera takes the bike's x and y but keeps its own z of -10.
		level.camera.transform.position = new Vector3(0, 0, -10);
		level.bike.transform.position = new Vector3(3, 1, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(3, 1, -10), level.camera.transform.position);
	}

	[Fact]
	public void MusicSettingPausesTheAudioListener()
	{
		MainMenuController.isMusic = false;
		Level.Lay();
		Assert.True(AudioListener.pause);
		MainMenuController.isMusic = true;
		Level.Lay();
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void ImageEffectsDrawWithTheirMaterial()
	{
		Level.Lay();
		RenderTexture source = new RenderTexture(), destination = new RenderTexture();
		SepiaToneEffect sepia = Level.Make<SepiaToneEffect>("Sepia");
		sepia.shader = new Shader();
		Engine.Render(sepia.gameObject, source, destination);
		Assert.Same(source, destination.drawnFrom);
		Assert.Same(sepia.shader, destination.drawnWith.shader);

		TwirlEffect twirl = Level.Make<TwirlEffect>("Twirl");
		twirl.angle = 30;
		Engine.Render(twirl.gameObject, source, destination);
		Assert.Equal(30, destination.drawnWith.GetFloat("_Angle"));
		// These are the expected defaults: a centre of (0.5, 0.5) with radius 0.3 for the twirl,
		// and 0.4 for the vortex.
		Assert.Equal(new Vector4(0.5f, 0.5f, 0.3f, 0.3f), destination.drawnWith.GetVector("_CenterRadius"));

		VortexEffect vortex = Level.Make<VortexEffect>("Vortex");
		Engine.Render(vortex.gameObject, source, destination);
		Assert.Equal(new Vector4(0.5f, 0.5f, 0.4f, 0.4f), destination.drawnWith.GetVector("_CenterRadius"));
	}

	[Fact]
	public void UiHelpersIgnoreRaycastsAndShowTouches()
	{
		Level.Lay();
		Assert.False(Level.Make<IgnoreRaycast>("Mask").IsRaycastLocationValid(new Vector2(1, 1), null));
		Level.Make<MainLevel>("MainLevel");
		// Two touches are expected to show up as the label "2".
		Input.touches = new Touch[2];
		Engine.Frame();
		Assert.Equal("2", GUI.lastButton);
	}
}
