/*
 * Drives the purchase dialogs. Each button passes a pay type to the InAppPayments singleton's
 * RequestPurchase. Some buttons first set static flags, InAppPayments.NoIntents or isReborn, which
 * the payment result handler reads later to decide whether to reload the scene or revive. Awake
 * publishes the instance through _instance. JumpNextFun records the pay type, and OnClickCancel
 * uses it together with saved prefs to decide whether to return to the "Levels" scene.
 */
using UnityEngine;
using MadLevelManager;
using UnityEngine.UI;

public class BuyIentensManager : MonoBehaviour
{
	public Text textDes;
	public GameObject ShopPanel;
	public GameObject Jumppanel;

	//声明枚举类型，用于保存是哪个类的购买请求。
	private EnumPayInfo.PayType currentPayType;
	/// <summary>
	/// Assigned in Awake, so the most recently awakened instance is the one reachable from
	/// elsewhere.
	/// </summary>
	public static BuyIentensManager _instance = null;
	private GameObject _bike;
	/// <summary>
	/// InAppPayments reads this when a FIVERMB, SHIYUAN or ERSHIYUAN purchase succeeds. When true,
	/// it grants one coin fewer and revives the bike, then clears the flag. Cancelled or failed
	/// purchases leave it set.
	/// </summary>
	public static bool isReborn = false;
	/// <summary>
	/// Used only as the fallback when PlayerPrefs has no "currentIntents" key.
	/// </summary>
	private int currentIntents = 10;
	
	void Awake()
	{
		_instance = this;
	}


	public void JumpActive()
	{
		Jumppanel.SetActive(true);
	}

	//购买方法。


	public void OnClickBuy()
	{
		Debug.Log ("OnClickBuy()");
		ShopPanel.SetActive (true);
		// Hides this panel once the shop panel is shown, so only one of the two is visible.
		this.gameObject.SetActive (false);
	}
	
	public void OnClickBuyInShopBy_SixYuan()
	{
		// With NoIntents set, a successful SIX/TEN/TWENTY purchase reloads the current scene.
		// ResultPurchase clears the flag after any result, so it applies to one request only.
		InAppPayments.NoIntents = true;
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.SIXRMB);
	}
	
	public void OnClickBuyInShopBy_TenYuan()
	{
		InAppPayments.NoIntents = true;
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.TENRMB);
	}
	
	public void OnClickBuyInShopBy_TwentyYuan()
	{
		InAppPayments.NoIntents = true;
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.TWENTYRMB);
	}
	
	public void OnClickBuy_JumpLevel()
	{
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.JUMPLEVELRMB);
		Jumppanel.SetActive(false);
	}
	
	public void OnClickBuy_WuYuan()
	{
		// Marks this as a revive purchase. On success the player gets 2 coins plus a revive
		// instead of the plain 3.
		isReborn = true;
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.FIVERMB);
	}
	public void OnClickBuy_ShiYuan()
	{
		isReborn = true;
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.SHIYUAN);
	}
	public void OnClickBuy_ErShiYuan()
	{
		isReborn = true;
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.ERSHIYUAN);
	}

	public void OnClickBuyInShopBy_WuYuan()
	{
		// Leaves isReborn unchanged, so the grant depends on whatever value it already holds.
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.FIVERMB);

	}
	public void OnClickBuyInShopBy_ShiYuan()
	{
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.SHIYUAN);
	}
	public void OnClickBuyInShopBy_ErShiYuan()
	{
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.ERSHIYUAN);
	}
	public void OnClickBuy_Revevie()
	{
		InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.BUYREVIVE);
		Debug.Log("两元复活！");
	}
	//通过弹框取消购买请求。
	public void OnClickCancel()
	{
		// currentPayType keeps its default until JumpNextFun sets it, so this choice depends on
		// whether the jump prompt was opened first.
		switch (currentPayType)
		{
		case EnumPayInfo.PayType.SIXRMB:
		case EnumPayInfo.PayType.TENRMB:
		case EnumPayInfo.PayType.TWENTYRMB:
		case EnumPayInfo.PayType.JUMPLEVELRMB:
			// Example: prefs hold currentIntents 0 and infinite 0, so the player returns to
			// "Levels". With currentIntents 5, or infinite 1, the scene stays.
			currentIntents = PlayerPrefs.GetInt("currentIntents",currentIntents);
			int info = PlayerPrefs.GetInt("infinite",0);
			//如果不是无限体力且当前体力值小于等于0，则将返回jump页。
			if(info != 1 && currentIntents <= 0)
			{
				MadLevelManager.MadLevel.LoadLevelByName("Levels");
			}
			break;
		default:
			MadLevelManager.MadLevel.LoadLevelByName("Levels");
			break;
		}
		// The panel is hidden on every cancel, whichever branch ran.
		this.gameObject.SetActive(false);
	}

	//响应点击跳转下一个按钮，在android平台和windows编辑器中都进入计费逻辑。
	public void OnClik_JumpNextBtn()
	{
		// On platforms other than the Windows editor and Android, the button does nothing.
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			JumpNextFun();
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			//进入计费逻辑方法。
			JumpNextFun();
		}
	}

	//进入计费逻辑方法。
	public void JumpNextFun()
	{
		// Shows this panel and records the jump-level type so that a later OnClickCancel takes the
		// stamina-check branch.
		this.gameObject.SetActive(true);
		currentPayType = EnumPayInfo.PayType.JUMPLEVELRMB;
	}


}
