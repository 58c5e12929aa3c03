using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One level laid out as its scene would be, on the Android platform: the bike, the stamina and coin
/// display, the revive panel, the star pickups, the camera, the pause menu and the shop.
/// </summary>
public class Level
{
	public readonly Bike bike = Make<Bike>("2DMotorcycle");
	public readonly ShowIentens display = Make<ShowIentens>("ShowIentens");
	public readonly rebornContorl revive = Make<rebornContorl>("RebornPanel");
	public readonly GameObject camera = new GameObject("Main Camera");
	public readonly restart pauseMenu = Make<restart>("PauseMenu");
	public readonly BuyIentensManager shop = Make<BuyIentensManager>("BuyIentensDialog");
	public readonly SuccessPanel success = Make<SuccessPanel>("SuccessPanel");

	// A new start of the game, then the level.
	public static Level Lay()
	{
		Engine.Reset();
		return new Level();
	}

	private Level()
	{
		Application.platform = RuntimePlatform.Android;
		MadLevel.order = new[] { "Level 1", "Level 2" };
		Application.LoadLevel("Level 1");
		bike.gameObject.tag = "2DMotorcycle";
		display.intentsText = Make<Text>("IntentsText");
		display.coinText = Make<Text>("CoinText");
		revive.rebornCoinNum = Make<Text>("RebornCoinNum");
		revive.reborn = new GameObject("RebornButton");
		revive.coinContorl = new GameObject("CoinPanel");
		Make<starscript>("Star1");
		Make<starscriptsecond>("Star2");
		Make<starscriptthird>("Star3");
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraFollow2D>().target = bike.transform;
		camera.AddComponent<GameCameraAudioListener>();
		pauseMenu.gameObject.AddComponent<LoadMainMenu>();
		shop.ShopPanel = new GameObject("ShopPanel");
		shop.Jumppanel = new GameObject("JumpPanel");
		shop.ShopPanel.SetActive(false);
		shop.Jumppanel.SetActive(false);
		success.gameObject.SetActive(false);
	}

	public static T Make<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}
}

/// <summary>
/// The bike's own script is not part of these sources: this one only answers its messages.
/// </summary>
public class Bike : MonoBehaviour
{
	public int revives;
	public int resumes;

	void YesRevive()
	{
		revives++;
		Debug.Log("[bike] revived");
	}

	void clickResume()
	{
		resumes++;
		Debug.Log("[bike] resumed");
	}
}
