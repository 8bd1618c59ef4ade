using UnityEngine;

public class DoBombyStuff : MonoBehaviour {  
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnCollisionEnter ( Collision collision ){
		if(collision.gameObject.CompareTag("Target")){
			Debug.Log("HIT");
		}
		// Any collision destroys the bomb, whether it hit a Target or not.
		Destroy(gameObject);
	}
}
