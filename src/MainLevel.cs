/*
 * Draws a button at screen centre showing the number of active touches.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainLevel : MonoBehaviour {
	public Transform leftTopPanel;
	// Use this for initialization
	void Start () 
	{



	}
	void OnGUI()
	{
		GUI.Button(new Rect(Screen.width/2,Screen.height/2,200,50),Input.touches.Length.ToString());

	}


}
