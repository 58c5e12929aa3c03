/*
 * Panel for choosing a pay method. Each button hides the panel, and only CloseUI resets the shared
 * static pay type.
 */
using UnityEngine;

public class ChoosePay : MonoBehaviour
{

    public static EnumPayInfo.PayType payInfo;
    // Use this for initialization
    void Start()
    {
    }

    public void SMSPay()
    {
        gameObject.SetActive(false);
    }

    public void OtherPay()
    {
        gameObject.SetActive(false);
    }

    public void CloseUI()
    {
        // Closing without choosing clears any earlier selection.
        payInfo = EnumPayInfo.PayType.UnPayType;
        gameObject.SetActive(false);
    }

  
}
