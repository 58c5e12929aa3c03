/*
 * Bridges purchase requests to the Android payment layer through AndroidManager and applies
 * rewards when the result comes back. RequestPurchase stores payState and, on Android, sends an
 * order index. GetJavaResulte receives a '|'-separated result string, parses it into enums and
 * hands it to ResultPurchase. Only an OK result reaches IsSuccessPurchase, which grants the reward
 * for the stored payState. Static flags set before a request, NoIntents and
 * BuyIentensManager.isReborn, decide whether to reload the scene or revive. SendDataToUmeng parses
 * a second string format and reports the payment to Umeng by carrier.
 */
using System;
using MadLevelManager;
using UnityEngine;

public class InAppPayments : MonoBehaviour
{

	/// <summary>
	/// Holds the most recent request's type, so a second request before the first result changes
	/// which reward is granted.
	/// </summary>
	private EnumPayInfo.PayType payState;
	//实例化
	private static InAppPayments _instance;

	/// <summary>
	/// Forwarded by choosePay to the Java side. It stays -1 until something assigns it.
	/// </summary>
	public static int index = -1;
	public static bool NoIntents = false;


	private GameObject _bike;
	/// <summary>
	/// Awake overwrites any existing instance, so the last one to wake wins.
	/// </summary>
	void Awake()
	{
		_instance = this;
	}
	
	public static InAppPayments GetInstance()
	{
		if(_instance == null)
		{
			_instance = new GameObject("InAppPayments").AddComponent<InAppPayments>();
		}

		return _instance;
	}

	private static bool isShowUI;



	public static void choosePay()
	{
		Debug.Log("index====================" + index);
		// OTHERPAY and SMSPAY both forward index with an empty string. Any other UIControl value
		// only sets isShowUI.
		if (AndroidManager.UIControl == "OTHERPAY")
		{
			AndroidManager.GetInstance().MyCallJava(string.Empty, index);
		}
		else if (AndroidManager.UIControl == "SMSPAY")
		{ 
			AndroidManager.GetInstance().MyCallJava(string.Empty, index);
		}
		else
		{
			isShowUI = true;
		}
	}
	
	
	//请求购买方法。
	public void RequestPurchase(EnumPayInfo.PayType payType)
	{
		payState = payType;
		
		// Off Android, only payState changes and no order is sent.
		if (Application.platform == RuntimePlatform.Android)
		{
			switch (payType)                                                                   
			{
				// The second argument is the order index the Java side expects for each pay type.
				// Types not listed below send nothing.
				case EnumPayInfo.PayType.JUMPLEVELRMB:                      
					AndroidManager.GetInstance().MyCallJava("OrderPrice", 0);
					break;
				case EnumPayInfo.PayType.SIXRMB:
					AndroidManager.GetInstance().MyCallJava("OrderPrice", 3);
					break;
				case EnumPayInfo.PayType.TENRMB:
					AndroidManager.GetInstance().MyCallJava("OrderPrice", 2);
					break;
				case EnumPayInfo.PayType.TWENTYRMB:

					  AndroidManager.GetInstance().MyCallJava("OrderPrice", 1);
					break;
				case EnumPayInfo.PayType.BUYREVIVE:
					AndroidManager.GetInstance().MyCallJava("OrderPrice", 4);
					break;
				case EnumPayInfo.PayType.FIVERMB:
					AndroidManager.GetInstance().MyCallJava("OrderPrice", 5);
					break;
				case EnumPayInfo.PayType.SHIYUAN:
					AndroidManager.GetInstance().MyCallJava("OrderPrice", 6);
					break;
				case EnumPayInfo.PayType.ERSHIYUAN:
					AndroidManager.GetInstance().MyCallJava("OrderPrice", 7);
					break;   
				case EnumPayInfo.PayType.VIP:
					AndroidManager.GetInstance().MyCallJava("OrderPrice", 8);
					break;
				default:
					break;
			}
			
			
		}
	}
	

	public void RequestPurchaseNoIntents(EnumPayInfo.PayType payType)
	{
		NoIntents = true;
		this.RequestPurchase(payType);
	}
	
	public void GetJavaResulte(string strJavaResulte)
	{
		//设置变量存储
		string[] s = strJavaResulte.Split(new Char[] { '|' });
		string payPrice = s[1];
		string result = s[0];
		string CurrentPaycode = s[2];
		
		EnumPayInfo.PayResultType payResultType = (EnumPayInfo.PayResultType)Enum.Parse(typeof(EnumPayInfo.PayResultType), result);
		
		
		EnumPayInfo.PaySimType paySimType = (EnumPayInfo.PaySimType)Enum.Parse(typeof(EnumPayInfo.PaySimType), CurrentPaycode);
		
		ResultPurchase(payResultType,paySimType);
		
		
	}
	
	
	
	//根据不同的结果，做不同的关卡增减操作。
	private void ResultPurchase(EnumPayInfo.PayResultType payResultType,EnumPayInfo.PaySimType paySimType)
	{
		// Only STATE_COMPLETE_OK grants anything. Cancel, fail and unknown results do nothing
		// beyond the flag reset below.
		switch (payResultType.ToString())
		{
			case "STATE_COMPLETE_CANCEL":      
				break;
			case "STATE_COMPLETE_OK":
				IsSuccessPurchase(payState,paySimType);
				break;
			case "STATE_COMPLETE_FAIL":
				break;
			default:
				break;
		}
		// Cleared for every result, including cancel and fail.
		NoIntents = false;
	}
	
	//成功购买之后，增加关卡
	
	private void IsSuccessPurchase(EnumPayInfo.PayType payType, EnumPayInfo.PaySimType paySimType)
	{
		// Runs for any successful type, including VIP and unlisted ones, before the reward switch.
		PlayerPrefs.SetString("isBuy","yes");
		// Read once before the switch. GetInt returns 0 when the key is missing.
		int rebornCoins = PlayerPrefs.GetInt("RebornCoin");
		switch (payType)
		{
			case EnumPayInfo.PayType.JUMPLEVELRMB:
				ShowIentens._instance.PlusCurrentIntent(1);
				//当前页面设置为已通关
				MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
				//将下一页解锁
				MadLevelManager.MadLevelProfile.SetLocked(MadLevelManager.MadLevel.GetNextLevelName(), false);
				// Unity destroys the object after the current frame, so the level loading below
				// still runs.
				Destroy(this.transform.gameObject);
				
				//页面反转。
				if (MadLevel.HasNext())
				{
					MadLevel.LoadNext();
				}
				else
				{
					MadLevel.LoadLevelByName("Levels");
				}
				
				break;
			case EnumPayInfo.PayType.SIXRMB:
				// The shop tiers grant 18, 60 and 150 respectively and show the success panel. The
				// scene reloads only when NoIntents was set.
				ShowIentens._instance.PlusCurrentIntents(18,true);
				SuccessPanel.GetInstance().ShowPanel();
				if (NoIntents)
				{
					Application.LoadLevel(Application.loadedLevel);
				}

				break;
			case EnumPayInfo.PayType.TENRMB:
				ShowIentens._instance.PlusCurrentIntents(60,true);
				SuccessPanel.GetInstance().ShowPanel();
				if (NoIntents)
				{
					Application.LoadLevel(Application.loadedLevel);
				}

				break;
			case EnumPayInfo.PayType.TWENTYRMB:
				ShowIentens._instance.PlusCurrentIntents(150,true);
				SuccessPanel.GetInstance().ShowPanel();
				if (NoIntents)
				{
					Application.LoadLevel(Application.loadedLevel);
				}
				break;
			case EnumPayInfo.PayType.BUYREVIVE:
				Debug.Log("原地复活！");
			 
				// Revives by finding the object tagged "2DMotorcycle" and sending it "YesRevive".
				// If it is absent, the purchase is only logged.
				_bike = GameObject.FindGameObjectWithTag("2DMotorcycle");
				if (_bike)
				{
					_bike.SendMessage("YesRevive");
				}
				else
				{
					Debug.Log("没有找到此物体！");
				}
				break;

			case EnumPayInfo.PayType.FIVERMB:

				// Example: with RebornCoin 4, a revive purchase stores 6 and revives, while a
				// plain one stores 7. SHIYUAN grants 7 or 8 and ERSHIYUAN 19 or 20.
				if (BuyIentensManager.isReborn)
				{
					PlayerPrefs.SetInt("RebornCoin", rebornCoins + 2);
					_bike = GameObject.FindGameObjectWithTag("2DMotorcycle");
					if (_bike)
					{
						_bike.SendMessage("YesRevive");
					}
					else
					{
						Debug.Log("没有找到此物体！");
					}
					BuyIentensManager.isReborn = false;
				}
				else
				{

					PlayerPrefs.SetInt("RebornCoin", rebornCoins + 3);
					
				}
				rebornContorl.isUpdateData = true;
				ShowIentens.isCoinShow = true;
				Debug.Log("原地复活！" +PlayerPrefs.GetInt("RebornCoin"));

				break;

			case EnumPayInfo.PayType.SHIYUAN:
				if (BuyIentensManager.isReborn)
				{
					PlayerPrefs.SetInt("RebornCoin", rebornCoins + 7);
					_bike = GameObject.FindGameObjectWithTag("2DMotorcycle");
					if (_bike)
					{
						_bike.SendMessage("YesRevive");
					}
					else
					{
						Debug.Log("没有找到此物体！");
					}
					BuyIentensManager.isReborn = false;
				}
				else
				{

					PlayerPrefs.SetInt("RebornCoin", rebornCoins + 8);
					
				}
				rebornContorl.isUpdateData = true;
				ShowIentens.isCoinShow = true;
				Debug.Log("原地复活！" + PlayerPrefs.GetInt("RebornCoin"));
				break;

			case EnumPayInfo.PayType.ERSHIYUAN:
				if (BuyIentensManager.isReborn)
				{
					PlayerPrefs.SetInt("RebornCoin", rebornCoins + 19);
					_bike = GameObject.FindGameObjectWithTag("2DMotorcycle");
					if (_bike)
					{
						_bike.SendMessage("YesRevive");
					}
					else
					{
						Debug.Log("没有找到此物体！");
					}
					BuyIentensManager.isReborn = false;
				}
				else
				{

					PlayerPrefs.SetInt("RebornCoin", rebornCoins + 20);
					
				}
				rebornContorl.isUpdateData = true;
				ShowIentens.isCoinShow = true;
				Debug.Log("原地复活！" + PlayerPrefs.GetInt("RebornCoin"));
				break;

			case EnumPayInfo.PayType.VIP:
				GameData.GetInstance().SetVip("yes");
				break;

			default:
				break;
		}
		
	}

	public void SendDataToUmeng(string data)
	{
		// Expected format is "price|paycode|simType", which orders its fields differently from
		// GetJavaResulte. A non-numeric price makes double.Parse throw.
		string[] s = data.Split(new Char[] { '|' });
		string payPrice = s[0];
		string CurrentPaycode = s[1];
		string currentCP = s[2];
		
		EnumPayInfo.PaySimType paySimType = (EnumPayInfo.PaySimType)Enum.Parse(typeof(EnumPayInfo.PaySimType), currentCP);
		
		double price = double.Parse(payPrice);


		Debug.Log("payPrice=" + payPrice);
		Debug.Log("CurrentPaycode=" + CurrentPaycode);
		Debug.Log("currentCP=" + currentCP);
		Debug.Log("price=" + price);

		switch (paySimType)
		{
			// Only the three carrier cards are reported to Umeng. NOSIM and other values are just
			// logged.
			case EnumPayInfo.PaySimType.NOSIM:
				Debug.Log("没有卡！！");

				break;
			case EnumPayInfo.PaySimType.YIDONGKA:

				Debug.Log("移动卡");
				Umeng.GA.Pay(price, Umeng.GA.PaySource.移动, payPrice, 1, 0.0D);

				break;
			case EnumPayInfo.PaySimType.LIANTONGKA:
				Debug.Log("联通卡");
				Umeng.GA.Pay(price, Umeng.GA.PaySource.联通, payPrice, 1, 0.0D);
				break;
			case EnumPayInfo.PaySimType.DIANXINKA:
				Debug.Log("电信卡");
				Umeng.GA.Pay(price, Umeng.GA.PaySource.电信, payPrice, 1, 0.0D);
				break;
			default:
				Debug.Log("default 没有卡！");
				break;
		}
	}
	

	

	

	public void ExitGame()
	{
		// Application.Quit has no effect inside the editor.
		Application.Quit();
	}
	public void test(string t)
	{

		
	}
}
