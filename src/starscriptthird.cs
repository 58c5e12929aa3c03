using UnityEngine;
using MadLevelManager;

public class starscriptthird : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any trigger contact earns the third star; destroying the pickup keeps it from firing twice.
	/// </summary>
	void OnTriggerEnter () {
		EarnStar ("star_3");
		Destroy(transform.gameObject);
	}
		
	void EarnStar(string name) {
		// The flag is stored per level under the current level name, so the same star key is
		// separate for each level.
		MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, name, true);
	}
}
