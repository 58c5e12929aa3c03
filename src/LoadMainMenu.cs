using UnityEngine;

public class LoadMainMenu : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Escape is polled every frame; the scene name must exist in build settings.
		if( Input.GetKey(KeyCode.Escape) ) 
		{
			Application.LoadLevel( "mainmenusnow" ); 
			return; 
		} 	
	}
}
