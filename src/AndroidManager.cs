using UnityEngine;

/// <summary>
/// Bridge to the Android side: each call is passed on to the Java activity.
/// </summary>
public class AndroidManager : MonoBehaviour {
	//Android端选择的支付界面（OTHERPAY、SMSPAY或游戏自己的界面）
	public static string UIControl;

	private static AndroidManager _instance;

	void Awake()
	{
		_instance = this;
	}

	public static AndroidManager GetInstance()
	{
		if(_instance == null)
		{
			_instance = new GameObject("AndroidManager").AddComponent<AndroidManager>();
		}

		return _instance;
	}

	//调用Android端的计费
	public void MyCallJava(string str, int index)
	{
		CallActivity("MyCallJava", str, index);
	}

	//显示广告，购买VIP后去广告
	public void ShowAD(int index)
	{
		if (GameData.GetInstance().VIP)
		{
			return;
		}
		CallActivity("ShowAD", index);
	}

	//显示视频广告
	public void ShowVideoAD(int index)
	{
		CallActivity("ShowVideoAD", index);
	}

	private void CallActivity(string methodName, params object[] args)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call(methodName, args);
	}
}
