/*
 * A FootBall hit sets the static GlovesTouched, which Football reads and clears once per shot, and
 * plays the save clip. A contact within 0.02 in x and 0.03 in y of the centre catches the ball by
 * stopping it and parenting it here; otherwise a hit above centre pushes it onward and one below
 * pushes it back.
 */
using UnityEngine;

public class GlovesDefence : MonoBehaviour {
	public static bool GlovesTouched;
	void OnCollisionEnter(Collision other) {
		if(other.gameObject.name == "FootBall") {
			GlovesTouched = true;
			
			other.gameObject.GetComponent<Football>().audio.PlayOneShot(other.gameObject.GetComponent<Football>().goalSaved);
			
			if(other.contacts[0].point.x < transform.position.x + 0.02f && other.contacts[0].point.x > transform.position.x - 0.02f && other.contacts[0].point.y < transform.position.y + 0.03f && other.contacts[0].point.y > transform.position.y - 0.03f) {
				other.rigidbody.velocity = Vector3.zero;
				other.rigidbody.freezeRotation = true;
				other.transform.parent = transform;
				Debug.Log("catch the ball");
			}
			else {
				if(other.contacts[0].point.y > transform.position.y) {
					var topForce = other.rigidbody.velocity.normalized*200f;
					other.rigidbody.AddForce(new Vector3(topForce.x,topForce.y,1),ForceMode.Acceleration);
					other.rigidbody.useGravity = true;
					Debug.Log("upper Touch");
				}
				else if(other.contacts[0].point.y < transform.position.y) {
					other.rigidbody.useGravity = true;
					var bottomForce = -other.rigidbody.velocity.normalized*400f;
					other.rigidbody.AddForce(new Vector3(bottomForce.x,bottomForce.y,0.5f),ForceMode.Acceleration);
					Debug.Log("lower Touch");
				}
			}
		}
	}
}
