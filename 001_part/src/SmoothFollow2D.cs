/*
 * Eases this object's x and y toward the target every frame with Mathf.SmoothDamp and leaves z as
 * it was.
 */
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour {
    public Transform target;
    public float smoothTime = 0.3F;
    private Transform thisTransform;
    /// <summary>
    /// Holds the per-axis speed between frames; SmoothDamp reads and updates it by ref, so it has
    /// to persist across Update calls.
    /// </summary>
    private Vector2 velocity;
    // Use this for initialization
    void Start () {
        thisTransform = transform;
    }

    // Update is called once per frame
    void Update () {
		float newPositionX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime); 
		thisTransform.position = new Vector3(newPositionX, thisTransform.position.y, thisTransform.position.z);

		// Runs after the x write, so it reads the updated position; z is copied unchanged in both
		// steps.
		float newPositionY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime); 
		thisTransform.position = new Vector3(thisTransform.position.x, newPositionY, thisTransform.position.z);
	}
}
