/*
 * Pushes the ball with device tilt, then in LateUpdate turns it by the distance it moved, as if it
 * rolled without slipping.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour {
	public Vector3 tilt = Vector3.zero; // Vector3 variable that will hold our data for later use		
	public float speed;
	float circ;
	Vector3 previousPosition;
	
	// Use this for initialization
	void Start () {
        circ = 2 * Mathf.PI * collider.bounds.extents.x;
        previousPosition = transform.position;
    }
	
	void Update() {
	    tilt.x = -Input.acceleration.y;
	    tilt.z = Input.acceleration.x;
	    rigidbody.AddForce(tilt * speed * Time.deltaTime);
	}
	
	void LateUpdate () {
		Vector3 rot = transform.position - previousPosition;
		// Motion along z spins the ball about x, and motion along x spins it about -z; moving one
		// circumference turns it 360 degrees.
		rot = new Vector3(rot.z, 0, -rot.x);
        transform.Rotate((rot / circ) * 360, Space.World);
        previousPosition = transform.position;
	}
	
	
	
}
