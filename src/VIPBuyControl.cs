/*
 * Buttons for the VIP offer panel. Both buttons destroy the panel.
 */
using UnityEngine;

public class VIPBuyControl : MonoBehaviour {

	public VIPBuyControl()
    {
    }
    public void BuyVip()
    {
        InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.VIP);
        Destroy(gameObject);
    }

    public void CloseThisGame()
    {
        // Only non-VIP players with fewer than one intent are sent back to the "Levels" scene.
        if (!GameData.GetInstance().VIP && GameData.GetInstance().CurrentIntents < 1)
        {
            MadLevelManager.MadLevel.LoadLevelByName("Levels");
        }
        Destroy(gameObject);
        AndroidManager.GetInstance().ShowAD(1);
    }
}
