using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the stamina and the revive coins.
/// </summary>
public class ShowIentens : MonoBehaviour {
	public static ShowIentens _instance = null;
	//为真时下一帧刷新重生币的显示
	public static bool isCoinShow = false;
	public Text intentsText;
	public Text coinText;

	void Awake()
	{
		_instance = this;
	}

	void Update()
	{
		if (isCoinShow)
		{
			coinText.text = PlayerPrefs.GetInt("RebornCoin").ToString();
			isCoinShow = false;
		}
	}

	//增加体力并显示
	public void PlusCurrentIntent(int data)
	{
		PlusCurrentIntents(data, true);
	}

	//增加体力，isShow为真时显示新的体力值
	public void PlusCurrentIntents(int data, bool isShow)
	{
		GameData.GetInstance().SetIntentsData(data);
		if (isShow)
		{
			intentsText.text = GameData.GetInstance().CurrentIntents.ToString();
		}
	}
}
