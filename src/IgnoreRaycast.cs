/*
 * Makes its UI graphic reject every raycast so clicks pass through, logging each check.
 */
using UnityEngine;
using UnityEngine.UI;

public class IgnoreRaycast : MonoBehaviour, ICanvasRaycastFilter
{

	#region ICanvasRaycastFilter implementation
	public bool IsRaycastLocationValid (Vector2 sp, Camera eventCamera)
	{
		Debug.Log ("11111111");
		return false;
	}
	#endregion
	
}
