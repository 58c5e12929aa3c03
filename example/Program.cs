using UnityEngine;

/// <summary>
/// Does the engine's part for one level: lays it out, runs its frames and gives it a player's input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Level level = Level.Lay();
		GameData.GetInstance().SetRebornData(1);
		level.bike.transform.position = new Vector3(3, 1, 0);
		Engine.Frame();
		Debug.Log("[example] camera at " + level.camera.transform.position.x + ", " + level.camera.transform.position.y);

		Debug.Log("[example] the bike picks up the first star");
		GameObject.Find("Star1").SendMessage("OnTriggerEnter");
		Debug.Log("[example] star_1 earned: " + MadLevelManager.MadLevelProfile.GetLevelBoolean("Level 1", "star_1"));

		Debug.Log("[example] the bike crashes and the player revives it with a coin");
		level.revive.RebornClick();
		Engine.Frame();
		Debug.Log("[example] coins left " + level.revive.rebornCoinNum.text);

		Debug.Log("[example] the player buys 18 stamina for 6 yuan");
		level.shop.OnClickBuyInShopBy_SixYuan();
		Engine.Frame();
		Debug.Log("[example] stamina " + GameData.GetInstance().CurrentIntents + " (the Android side answers unpaid)");

		Debug.Log("[example] the player holds Escape");
		Input.held.Add(KeyCode.Escape);
		Engine.Frame();
	}
}
