/*
 * Button handlers: resume messages the motorcycle-tagged object, restart adds one to a counter
 * keyed by scene name and reloads it, and main menu loads a fixed scene.
 */
using UnityEngine;

public class restart : MonoBehaviour {
	public void OnClick_ResumeBtn() {
		GameObject.FindGameObjectWithTag ("2DMotorcycle").SendMessage ("clickResume");
	}

	public void OnClick_RestartBtn(){

		PlayerPrefs.SetInt (Application.loadedLevelName, PlayerPrefs.GetInt (Application.loadedLevelName, 0) + 1);

		Application.LoadLevel(Application.loadedLevel);
	}

	public void OnClick_MainMenuBtn() {
		Application.LoadLevel ("mainmenusnow");
	}

	//failCount

	private bool HasFailedTwice(){
		// The value is read as level name, hyphen, count; it gives true only for the current level
		// with a count of 2 or more.
		string failStr = PlayerPrefs.GetString ("failCount", string.Empty);
		if (failStr == string.Empty) {
			return false;
		} else {
			string[] res = failStr.Split('-');
			if (res.Length < 2) {
				return false;
			}

			int n = int.Parse (res[1]);
			string str = res[0];
			if (Application.loadedLevelName != str) {
				return false;
			}
			if (n >= 2) {
				return true;
			} else {
				return false;
			}
		}
	}
}
