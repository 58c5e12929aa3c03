/*
 * Pauses or resumes all audio on load according to MainMenuController.isMusic.
 */
using UnityEngine;

public class GameCameraAudioListener : MonoBehaviour {
		void Awake()
		{
			if (!MainMenuController.isMusic)
			{
				AudioListener.pause = true;
			}
			else
			{
				AudioListener.pause = false;
			}
		}

		// Use this for initialization
		void Start () {
		
		}
}
