/*
 * Buttons that ask AndroidManager for a video ad: PowerVideo passes 0 and RevelVideo passes 1.
 */
using UnityEngine;

public class VideoPanel : MonoBehaviour {

	public VideoPanel()
    {
    }
    public void PowerVideo()
    {
        AndroidManager.GetInstance().ShowVideoAD(0);
    }

    public void RevelVideo()
    {
        AndroidManager.GetInstance().ShowVideoAD(1);

    }
}
