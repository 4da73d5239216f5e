using UnityEngine;

public class GlovesMovement : MonoBehaviour {
	Vector3 pos,touchPosition;
	
	public Camera gamePlayCamera;
	void OnMouseDrag() {
		
		// Depth 1 keeps the gloves one unit in front of the camera. This reads touch 0, so a touch
		// must exist.
		pos = gamePlayCamera.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y,1));
		transform.position = new Vector3(pos.x,pos.y,pos.z);
		
		
	}
}
