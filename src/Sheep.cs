/*
 * When an object named Ball hits the sheep, its rigidbody becomes non-kinematic, it is launched
 * upward with an impulse that grows with the ball's speed, and it scores that speed. Each physics
 * step turns it away from the camera and cancels its horizontal velocity.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Sheep : MonoBehaviour {

	public float upForceAmount;
	public float ballForceMultiplier;
	public bool hit;
	public int points;
	
	public void OnCollisionEnter (Collision other) {
		if(other.gameObject.name == "Ball"){
			rigidbody.isKinematic = false;
			float force = upForceAmount + (other.gameObject.transform.rigidbody.velocity.magnitude * ballForceMultiplier);
			gameObject.rigidbody.AddForce(new Vector3(0, 1, 0) * force, ForceMode.Impulse);
			
			// For example, a ball moving at 25 gives (int)(10 * 0.5) = 5 points, and the cast
			// drops any fraction.
			points = (int)(10f * (other.gameObject.transform.rigidbody.velocity.magnitude/50f));
		
		}
	}
	

	public void FixedUpdate () {
		Vector3 lookAt = gameObject.transform.position - Camera.mainCamera.transform.position;
		lookAt.y = 0f;
		gameObject.rigidbody.MoveRotation(Quaternion.LookRotation(lookAt));
		
		gameObject.rigidbody.velocity = new Vector3(0, gameObject.rigidbody.velocity.y, 0);

	}

}
