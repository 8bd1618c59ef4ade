using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tracking callbacks. Once baseBoard is in view, any other target that is seen hands its "content"
/// child to the board and is switched off.
/// </summary>
public class landscapeTest : MonoBehaviour {
	//cureentTrackers holds all the targets that are being tracked as per the positing in the xml
	public List<GameObject> currentTrackers;

	//primaryTracker holds the instance of trackerName1
	public GameObject primaryTracker;

	//main object is created to track the positing of the 3D point . This way we just move the mainobject to the 3dpoint
	public GameObject massObject;
	private GameObject mainObject;

	//baseBoard will hold the board with which others will get attached when they are revealed
	public GameObject baseBoard; 

	//BBaord - if the baaseboard is in view
	public bool isBaseInView;

	//Code to check and know if autofocus is set
	private bool autoFocusSet;

	public LayerMask Layermask;

	public GUIStyle makeItBigger;
	
	// Update is called once per frame
	void Update () {
		//This code is used to set aut-oforcus.

		if (Time.time > 1 && autoFocusSet == false && Application.platform == RuntimePlatform.Android) {
			autoFocusSet = enableAutoFocus();
				}
		
		//Code to quit the app when you hit the mobile back key (Android only)
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
	}
	
	//readingTarget function to check and align the canvases correctly for the stationary targets
	public void ReadingTarget(GameObject whichTarget) {
			// A target seen while the board is out of view is left active. It is attached on a
			// later sighting once the board is visible.
			if (whichTarget == baseBoard) {
				isBaseInView = true; 	
			} 
			else if (isBaseInView){
				if (whichTarget.transform.FindChild ("content") != null) {
					GameObject content = whichTarget.transform.FindChild ("content").gameObject;
					// Reparenting keeps the content on the board after its own target is switched
					// off.
					content.transform.parent = baseBoard.transform;
				}
			whichTarget.SetActive(false);
			}
	}

	/// <summary>
	/// This is the same attach step as in ReadingTarget, without changing isBaseInView.
	/// </summary>
	public void AttachTargetToBase (GameObject whichTarget) {
		if (isBaseInView) {
			if (whichTarget.transform.FindChild ("content") != null) {
				GameObject content = whichTarget.transform.FindChild ("content").gameObject;
				content.transform.parent = baseBoard.transform;
			}
			whichTarget.SetActive(false);
		}
	}

	//LosingTarget function to If the basebBoard is lost
	public void LosingTarget(GameObject whichTarget) {
			// Losing any other target changes nothing, and content already attached stays on the
			// board.
			if (whichTarget == baseBoard) {
				isBaseInView = false; 	
			} 
	}

	
	void AddObjects(){
		if (Input.touchCount > 0) { //If there is any kind of touch on the screen
			Touch touch = Input.GetTouch (0);

			if(touch.phase == TouchPhase.Began){
				Ray rayPoint = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				
				if (Physics.Raycast (rayPoint, out hit, 10, Layermask)) { // Raycast (Origin, out hit, distance 10, LayerMask) i.e. a ray emanating out from the touch, going into the 3D world space
					if (hit.transform.name == "AddBuilding") { // if - touch raycast hits an obhject named AddBuilding
						if (hit.transform.FindChild ("tree_model") != null) { //check if the tree is alrady there, in which case do nothing
						} 
					} 
				} 
			} // End Raycast - if an object is hit inside the AR world
			
		} // end if (Input Count)
		} // end function
	
	
	void OnGUI () {
		if(GUI.Button(new Rect(20,20,200,100), "Exit")){ // Button(size and position, "Label")
			Application.Quit();
		}
	}




	public static bool enableAutoFocus()
	{
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass iMetaioInterface = new AndroidJavaClass ("com.metaio.sdk.jni.IMetaioSDKAndroid");
		AndroidJavaObject camera = iMetaioInterface.CallStatic<AndroidJavaObject>("getCamera", activity);
		// getCamera returns null until metaio has opened the camera. Returning false makes Update
		// try again.
		if (camera != null)
		{
			// getParameters returns a copy, so the focus mode only takes effect through
			// setParameters.
			AndroidJavaObject cameraParameters = camera.Call<AndroidJavaObject>("getParameters");
			cameraParameters.Call("setFocusMode", cameraParameters.GetStatic<string>("FOCUS_MODE_CONTINUOUS_PICTURE"));
			camera.Call("setParameters", cameraParameters);
			return true;
		}
		else
		{
			Debug.LogError("metaioSDK.enableAutoFocus: Camera not available");
			return false;
		}
	}
}
