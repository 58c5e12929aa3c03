using UnityEngine;

/// <summary>
/// Empty component; GetJavaUI ignores its argument and does nothing.
/// </summary>
public class AndroidContorl : MonoBehaviour {

    public AndroidContorl()
    {
       
    }

    void Start () {
        
		
	}

    public void GetJavaUI(string uiChoose)
    {
    }
}
