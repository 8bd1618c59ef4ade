/*
 * Pressing space spawns a copy of the bomb prefab at this object's position and rotation, and
 * launches it along this object's forward axis.
 */
using UnityEngine;

public class FenvelioMainScript : MonoBehaviour {
	
	public int AMMO = 10;
	public Rigidbody bomb;
	public Rigidbody plane;
	public float bombSpeed = 5;
	
	// Use this for initialization
	void Start () {
		Debug.Log("hello!");
	}
	
	void Attack(){
		Rigidbody instantiatedBomb = (Rigidbody)Instantiate(bomb, this.transform.position, this.transform.rotation);
		// The bomb moves at bombSpeed, so the default of 5 gives 5 units per second forward.
		instantiatedBomb.velocity = this.transform.forward * bombSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("space")){
			Attack();
		}
	}
}
