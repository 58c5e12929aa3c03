/*
 * Spends and shows revive coins kept in PlayerPrefs under "RebornCoin". The revive click takes one
 * coin and sends YesRevive to the motorcycle-tagged object. UpdateData shows either the revive
 * panel or the coin panel.
 */
using UnityEngine;

public class rebornContorl : MonoBehaviour {
    private GameObject _bike;
    /// <summary>
    /// Static so that any script can ask for a refresh; Update handles it once and then clears it.
    /// </summary>
    public static  bool isUpdateData = false;
    public UnityEngine.UI.Text rebornCoinNum;
    public GameObject reborn;
    public GameObject coinContorl;
	// Use this for initialization
	void Start () {
        Debug.Log("================start============"+PlayerPrefs.GetInt("RebornCoin"));
        UpdateData();
        
	}

    //点击重生按钮使用金币
    public void RebornClick()
    {
        PlayerPrefs.SetInt("RebornCoin", PlayerPrefs.GetInt("RebornCoin")-1);
        ShowIentens.isCoinShow=true;
       
        UpdateData();
        Debug.Log("================RebornClick============" + PlayerPrefs.GetInt("RebornCoin"));
        _bike=GameObject.FindGameObjectWithTag("2DMotorcycle");
		if (_bike) {
			_bike.SendMessage ("YesRevive");
		} else {
			Debug.Log("没有找到此物体！");
		}

    }
    void Update()
    {
        if(isUpdateData)
        {
            UpdateData();
            
            isUpdateData = false;
        }
    }
    //更新数据
    private void UpdateData()
    {
        // At zero or below, the coin panel shows and the count label keeps its old text.
        if(PlayerPrefs.GetInt("RebornCoin")>0)
        {
            reborn.SetActive(true);
            coinContorl.SetActive(false);
            rebornCoinNum.text = PlayerPrefs.GetInt("RebornCoin").ToString();
        }
        else
        {
            coinContorl.SetActive(true);
            reborn.SetActive(false);
        }
        Debug.Log("================UpdateData============" + PlayerPrefs.GetInt("RebornCoin"));
    }


}
