/*
 * Before each cull, replaces the camera's near plane with a horizontal plane through the target's
 * position, so clipping follows that plane. OnPreCull builds the plane in camera space, and
 * CalculateObliqueMatrix folds it into the projection.
 */
using UnityEngine;

[System.Serializable]
public class Boundary{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}

public class ObliqueNear : MonoBehaviour {
	
	public Transform plane;
	
	Matrix4x4 CalculateObliqueMatrix( Matrix4x4 projection, Vector4 clipPlane ){
		// q is the frustum corner opposite the plane, found by unprojecting clip coordinates whose
		// signs follow the plane normal.
		Vector4 q = projection.inverse * new Vector4(
		    Mathf.Sign(clipPlane.x),
		    Mathf.Sign(clipPlane.y),
		    1.0f,
		    1.0f
		);
		// This scale puts q on the far plane, which keeps the frustum as tight as possible.
		Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
		// third row = clip plane - fourth row
		projection[2] = c.x - projection[3];
		projection[6] = c.y - projection[7];
		projection[10] = c.z - projection[11];
		projection[14] = c.w - projection[15];
		 
		return projection;
	}
	
	void OnPreCull(){
		Matrix4x4 proj 		= camera.projectionMatrix;
		Matrix4x4 worldToCam	= camera.worldToCameraMatrix;
		
		Vector3 position 	= worldToCam.MultiplyPoint(plane.position);
		
	    // The plane is built in camera space because the projection matrix acts on camera-space
	    // points.
	    Vector3 normal	= worldToCam.MultiplyVector (-Vector3.up);
	    normal.Normalize();
	    
	    Vector4 clipPlane = normal;
	    // Setting w this way puts position on the plane, since dot(normal, position) + w = 0.
	    clipPlane.w = -Vector3.Dot(normal, position); 
	    
	    camera.projectionMatrix = CalculateObliqueMatrix (proj, clipPlane);
	}
	
}
