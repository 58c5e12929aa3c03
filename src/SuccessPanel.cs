using UnityEngine;

/// <summary>
/// The panel shown after a successful purchase.
/// </summary>
public class SuccessPanel : MonoBehaviour {
	private static SuccessPanel _instance;

	void Awake()
	{
		_instance = this;
	}

	public static SuccessPanel GetInstance()
	{
		return _instance;
	}

	//显示购买成功面板
	public void ShowPanel()
	{
		gameObject.SetActive(true);
	}
}
