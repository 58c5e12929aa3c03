using UnityEngine;

/// <summary>
/// Receives from the Android side the pay channel that the player is to use.
/// </summary>
public class AndroidContorl : MonoBehaviour {

    public AndroidContorl()
    {
       
    }

    void Start () {
        
		
	}

    public void GetJavaUI(string uiChoose)
    {
        AndroidManager.UIControl = uiChoose;
    }
}
