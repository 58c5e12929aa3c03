using UnityEngine;

public class starscript2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Empty, so touching this object earns no star.
	/// </summary>
	void OnTriggerEnter () {
	}

	void Complete () {
	
	}
}
