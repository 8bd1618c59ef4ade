/*
 * Flies a plane from keyboard input. Holding L starts it moving; after that, W and S change its
 * speed and A and D turn it while banking a child object. Releasing a key resets the bank or the
 * speed. While the plane is airborne, each frame clamps its speed between 3 and 8 and lifts it 0.1
 * until crusingAltitude runs out. The plane object carries the heading and the rigidbody, while
 * planeLocal carries only the visual roll.
 */
using UnityEngine;

public class HandleInput : MonoBehaviour {
	
	public GameObject plane;
	public GameObject planeLocal;
	public float rotateAmount;
	public float rotateAmountRoll;
	public float startSpeed = 5;
	public bool airborne;
	public float crusingAltitude = 1.5f;
	public Rigidbody bombRB;
	public int ammo = 100;
	public GameObject cameraWithAudio;
	
	void Start () {
		// The plane stays at rest until Takeoff gives it a velocity.
		plane.rigidbody.velocity = Vector3.zero;
	}
	
	void Update () {
		// Scaling by frame time keeps turning at 90 degrees per second whatever the frame rate.
		rotateAmount = 90*Time.deltaTime;
		rotateAmountRoll = 90*Time.deltaTime;
		
		if(plane && !airborne){
			if(Input.GetKey("l")){
				Takeoff();
			}
		}
		
		if(plane && airborne){
			
			if(Input.GetKey("w")){
				Thrust();
			}
			
			if(Input.GetKey("s")){
				AirBrake();
			}
			
			if(Input.GetKey("a")){
				YawRight(rotateAmount, rotateAmountRoll);
			}
			
			if(Input.GetKey("d")){
				YawLeft(rotateAmount, rotateAmountRoll);
			}

			if(Input.GetKeyUp("a")){
				LevelPlane();
			}
			
			if(Input.GetKeyUp("d")){
				LevelPlane();
			}
				
			if(Input.GetKeyUp("w")){
				ReturnToNormalVel();
			}
			
			if(Input.GetKeyUp("s")){
				ReturnToNormalVel();
			}
			
			//max speed
			if(plane.rigidbody.velocity.magnitude > 8){
				// Caps the speed at 8 while keeping the direction, so a velocity of (0,0,10)
				// becomes (0,0,8).
				plane.rigidbody.velocity = plane.rigidbody.velocity.normalized*8;
			}
			//stall speed
			else if(plane.rigidbody.velocity.magnitude < 3){
				// Raises speed to 3 along the current heading; a zero velocity normalizes to zero
				// and stays zero.
				plane.rigidbody.velocity = plane.rigidbody.velocity.normalized*3;
			}
			
			// Lifts the plane 0.1 per frame; the default of 1.5 takes about 15 frames, give or
			// take one for float rounding.
			if(crusingAltitude > 0){
				var attackY = plane.transform.position.y + .1f;
				var newPlanePosition = plane.transform.position; newPlanePosition.y = attackY;
				plane.transform.position = newPlanePosition;
				crusingAltitude = crusingAltitude-.1f;
			}
		}
		
		
	}
	
	public void Thrust(){
		if(plane){
			// Each held frame adds 2% to the speed, and Update then caps it at 8.
			plane.rigidbody.velocity *= 1.02f;
		}
	}
	
	public void AirBrake(){
		if(plane){
			plane.rigidbody.velocity *= .98f;
		}
	}
	
	public void YawLeft( float rotateAmount, float rotateAmountRoll ){
		if(plane){
			plane.transform.Rotate(0,rotateAmount,0);
			// Turning the velocity by the same yaw keeps the plane moving along its new heading.
			plane.rigidbody.velocity = Quaternion.Euler(0,rotateAmount,0)*plane.rigidbody.velocity;
			
			planeLocal.transform.Rotate(0,0,-rotateAmountRoll);

			// Euler z is reported in 0 to 360, so a bank past -45 shows up between 180 and 315 and
			// is pinned at 315, which is -45.
			if(planeLocal.transform.rotation.eulerAngles.z < 315){
				if(planeLocal.transform.rotation.eulerAngles.z > 180){
					var rotation = planeLocal.transform.rotation;
					var euler = rotation.eulerAngles; euler.z = 315;
					rotation.eulerAngles = euler;
					planeLocal.transform.rotation = rotation;
					}
				}
		}
	}
	
	public void YawRight( float rotateAmount, float rotateAmountRoll ){
		if(plane){
			plane.transform.Rotate(0,-rotateAmount,0);
			plane.rigidbody.velocity = Quaternion.Euler(0,-rotateAmount,0)*plane.rigidbody.velocity;
						
			planeLocal.transform.Rotate(0,0,+rotateAmountRoll);
			
			// Mirror case: a z between 45 and 180 means the bank went past 45, so it is pinned at
			// 45.
			if(planeLocal.transform.rotation.eulerAngles.z > 45){
				if(planeLocal.transform.rotation.eulerAngles.z < 180){
					var rotation = planeLocal.transform.rotation;
					var euler = rotation.eulerAngles; euler.z = 45;
					rotation.eulerAngles = euler;
					planeLocal.transform.rotation = rotation;
					}
				}
		}
	}
	
	public void Attack(){
		if(plane && ammo > 0){
			Vector3 velocity = plane.rigidbody.velocity;
			Rigidbody instantiatedBomb = (Rigidbody)Instantiate(bombRB, plane.transform.position, this.transform.rotation);
			// Normalized times magnitude equals the plane's own velocity, so the bomb starts out
			// moving with the plane.
			instantiatedBomb.velocity = velocity.normalized*plane.rigidbody.velocity.magnitude;
			instantiatedBomb.audio.Play();
			ammo--;
		}
		else if (ammo >=0){
			// Reached when the plane is missing or the ammo is used up.
			Debug.Log("no ammo");
		}
	}
	
	void LevelPlane(){
		var rotation = planeLocal.transform.rotation;
		// Only the roll is zeroed; the child's pitch and yaw are kept.
		var euler = rotation.eulerAngles; euler.z = 0;
		rotation.eulerAngles = euler;
		planeLocal.transform.rotation = rotation;
		
	}
	void ReturnToNormalVel(){
		// Keeps the direction but restores startSpeed, so with the default the speed becomes 5.
		plane.rigidbody.velocity = plane.rigidbody.velocity.normalized*startSpeed;
	}
	
	public void Takeoff(){
		// Launches along world +z, and airborne switches Update over to the flight controls.
		plane.rigidbody.velocity = new Vector3(0, 0, startSpeed);
		airborne = true;
	}
}
