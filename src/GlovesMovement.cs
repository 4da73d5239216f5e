/*
 * Moves the gloves under the first touch, one unit in front of the camera, while they are dragged.
 */
using UnityEngine;

public class GlovesMovement : MonoBehaviour {
	public Camera gamePlayCamera;
	void OnMouseDrag() {
		
		transform.position = gamePlayCamera.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y,1));
		
		
	}
}
