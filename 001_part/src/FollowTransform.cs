using UnityEngine;

public class FollowTransform : MonoBehaviour {
	public Transform targetTransform;
	public bool faceForward;
	Transform thisTransform;
	// Use this for initialization
	void Start () {
		// The transform is cached so Update skips the property lookup.
		thisTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Only position is copied, and rotation follows only when faceForward is set.
		thisTransform.position = targetTransform.position;
		
		if(faceForward){
			thisTransform.forward = targetTransform.forward;	
		}
	
	}
}
