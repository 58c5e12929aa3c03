/*
 * Reward panel: PowerOrRevevie shows the sprite and label for a reward index, and ClosePanel
 * destroys the panel and then requests an ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class VideoSucessPanel : MonoBehaviour {

    public GameObject powerSprite;
    public GameObject reveSprite;
    public GameObject vipSprite;
    public Text toolText;
	
	public VideoSucessPanel()
    {
    }

    /// <summary>
    /// Indices 1 and 5 give the same result; an index other than 0, 1, 5 or 8 changes nothing.
    /// </summary>
    public void PowerOrRevevie(int index)
    {
        if (index == 0)
        {
            powerSprite.SetActive(true);
            toolText.text = "体力x2";
        }
        else if (index == 1)
        {
            reveSprite.SetActive(true);
            toolText.text = "复活券x1";
        }
        else if (index == 5)
        {
            reveSprite.SetActive(true);
            toolText.text = "复活券x1";
        }else if(index == 8)
        {
            vipSprite.SetActive(true);
            toolText.text = "永久特权VIP";
        }
    }

    public void ClosePanel()
    {
        Destroy(gameObject);
        AndroidManager.GetInstance().ShowAD(1);
    }
}
