using UnityEngine;
using MadLevelManager;

public class starscriptsecond : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any trigger contact earns the second star; destroying the pickup keeps it from firing twice.
	/// </summary>
	void OnTriggerEnter () {
		EarnStar ("star_2");
		Destroy(transform.gameObject);
	}
		
	void EarnStar(string name) {
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, name, true);
	}
}
