/*
 * Keeps the camera centred on target in x and y, preserving depth.
 */
using UnityEngine;

public class CameraFollow2D : MonoBehaviour 
{
	public Transform target;
	
	private Transform cam;
	
	void Start () 
	{
		cam = transform;
	}
	
	void Update () 
	{
		cam.position = new Vector3(target.position.x, target.position.y, cam.position.z);
	}
}
