using UnityEngine;
using MadLevelManager;

public class starscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any trigger contact earns the first star, then the pickup is removed so it cannot fire
	/// again.
	/// </summary>
	void OnTriggerEnter () {
		EarnStar ("star_1");
		Destroy(transform.gameObject);
	}

	void EarnStar(string name) {
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, name, true);
	}
}
