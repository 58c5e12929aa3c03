using UnityEngine;

/// <summary>
/// Empty component; Start does nothing.
/// </summary>
public class bannerControl : MonoBehaviour {

    public bannerControl()
    {
    }
	// Use this for initialization
	void Start () {
	    
	}
	
}
