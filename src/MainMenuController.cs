using UnityEngine;

public class MainMenuController : MonoBehaviour {
	//音乐开关，主菜单关闭音乐时为false
	public static bool isMusic = true;
}
