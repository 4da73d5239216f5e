/*
 * On a hit by the object named FootBall, turns its own collider off so later contacts add nothing,
 * plays the goal clip, adds one to AIScore and knocks the ball back.
 */
using UnityEngine;

public class AIScore : MonoBehaviour {

	public GameObject shakeObj;

	void OnCollisionEnter(Collision other) {
		if(other.gameObject.name == "FootBall") {
			collider.enabled = false;
			other.gameObject.GetComponent<Football>().audio.PlayOneShot(other.gameObject.GetComponent<Football>().goalScored);
			other.gameObject.GetComponent<Football>().AIScore ++;

			other.rigidbody.useGravity = true;
			var forceToBeApplied = -other.rigidbody.velocity.normalized*400f;
			other.rigidbody.AddForce(new Vector3(forceToBeApplied.x,forceToBeApplied.y,0.5f),ForceMode.Acceleration);
			other.gameObject.GetComponent<CameraShake>().shake = 2f;

		}
	}
}
