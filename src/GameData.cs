/*
 * Holds player VIP status, stamina and revive coins in one lazily created shared instance backed
 * by PlayerPrefs. Fields load stored values when the instance is built, and the Set/Sub methods
 * reread storage, save the changed total and cache it.
 */
using UnityEngine;

/**
	* @brief 游戏数据全局管理类
	* @details 游戏数据全局管理类
	* @date 2014/4/14
*/
public class GameData  {
	public static bool isInitTimeData = true;

	/// <summary>
	/// The first call creates the instance, which is when the PlayerPrefs field initializers run.
	/// </summary>
	public static  GameData GetInstance() {
		if (_instance == null) {
			_instance = new GameData();
		}
		return _instance;
	}
		
	private  static GameData _instance = null;

	//是否购买VIP去广告
	public bool VIP {
		get {
			return isVip;
		}
		set {
			isVip = value;
		}
	}

	//当前体力值
	public int CurrentIntents {
		get {
			return currentIntents;
		}
		// Setters change only the cached value; the next Set or Sub call reloads from PlayerPrefs
		// and discards it.
		set {
			currentIntents = value;
		}
	}

	//最大体力值
	public int MaxIntents {
		get {
			return maxIntents;
		}
		set {
			maxIntents = value;
		}
	}

	//重生币
	public int Reborn {
		get {
			return reborn;
		}
		set {
			reborn = value;
		}
	}

	/// <summary>
	/// VIP depends only on whether the key exists, not on the stored string.
	/// </summary>
	private bool isVip = PlayerPrefs.HasKey("SVIP");
	private int currentIntents = PlayerPrefs.GetInt("currentIntents",30);
	private int maxIntents = 30;
	private int reborn = PlayerPrefs.GetInt("RebornCoin", 1);



	//设置是否购买VIP
	public void SetVip(string str)
	{
		PlayerPrefs.SetString("SVIP",str);
		isVip = PlayerPrefs.HasKey("SVIP");
	}


	//得到体力
	public void SetIntentsData (int data=0)
	{
		// Reloading first applies the change to the stored total: with no key and data 5, 30 + 5 =
		// 35 is saved. The default 0 just refreshes the cache.
		currentIntents = PlayerPrefs.GetInt("currentIntents",30);
		PlayerPrefs.SetInt("currentIntents",  currentIntents + data);
		currentIntents = PlayerPrefs.GetInt("currentIntents");
	}

	//失去体力
	public void SubIntentsData (int data = 0)
	{
		currentIntents = PlayerPrefs.GetInt("currentIntents",30);
		PlayerPrefs.SetInt("currentIntents",  currentIntents - data);
		currentIntents = PlayerPrefs.GetInt("currentIntents");
	}

	//得到重生币
	public void  SetRebornData(int data=0)
	{
		reborn = PlayerPrefs.GetInt("RebornCoin", 1);
		PlayerPrefs.SetInt("RebornCoin",  reborn + data);
		reborn = PlayerPrefs.GetInt("RebornCoin");

	}

	//失去重生币
	public void SubRebornData (int data = 0)
	{
		// With no key stored the default 1 is used, so data 1 saves 0.
		reborn = PlayerPrefs.GetInt("RebornCoin", 1);
		PlayerPrefs.SetInt("RebornCoin",  reborn - data);
		reborn = PlayerPrefs.GetInt("RebornCoin");
	}

}
