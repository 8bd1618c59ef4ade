/*
 * Builds the on-screen control buttons once at start. It measures the camera's visible x and z
 * spans at depth 4 and its top-right corner in world space. It then places five named copies of
 * buttonPlane at offsets from that corner.
 */
using UnityEngine;

public class newGUI : MonoBehaviour {
	public GameObject buttonPlane;
	public Camera guiCamera;

	//Buttons images
	private GameObject YawLeft;
	private GameObject YawRight;
	private GameObject Accel;
	private GameObject Break;
	private GameObject Fire;
	private Texture YawLeftTex;
	private Texture YawRightTex;
	private Texture AccelTex;
	private Texture BreakTex;
	private Texture FireTex;

	// Use this for initialization
	void Start () {
		// PlaceGUI runs only here, so the buttons keep the layout of the screen size at start.
		PlaceGUI();

	}
	
	// Update is called once per frame
	void Update () {
	}


	void PlaceGUI () {
		//For Camera ortho
		float viewSizeX;// the view's span along x
		float viewSizeZ;// the view's span along z
		Vector3 topRightCorner;
		
		//For Camera perspecive
		Vector3 ButtonPoint;
		
		//Screen dimentions ortho
		viewSizeX=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			   -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).x;
		viewSizeZ=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			   -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).z;
		// Every button is offset from this corner. Negative x moves left and negative z moves
		// toward the bottom, so subtracting viewSizeZ reaches the bottom edge.
		topRightCorner=guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4));
		
		
		////////////////////////ICONS
		ButtonPoint = topRightCorner + new Vector3(-viewSizeX + 0.5f,1,-viewSizeZ+0.5f);
		YawLeft = Instantiate(buttonPlane, ButtonPoint, Quaternion.identity) as GameObject;
		YawLeft.name = "YawLeft";

		ButtonPoint = topRightCorner + new Vector3(-viewSizeX/2-0.6f,1,-0.5f);
		YawRight = Instantiate(buttonPlane, ButtonPoint, Quaternion.identity) as GameObject;
		YawRight.name = "YawRight";

		// Accel, Break and Fire form one column 0.5 in from the right edge, 1 apart along z, with
		// Fire nearest the top.
		ButtonPoint = topRightCorner + new Vector3(-0.5f,1,-5.6f);
		Accel = Instantiate(buttonPlane, ButtonPoint, Quaternion.identity) as GameObject;
		Accel.name = "Accel";

		ButtonPoint = topRightCorner + new Vector3(-0.5f,1,-4.6f);
		Break = Instantiate(buttonPlane, ButtonPoint, Quaternion.identity) as GameObject;
		Break.name = "Break";

		ButtonPoint = topRightCorner + new Vector3(-0.5f,1,-3.6f);
		Fire = Instantiate(buttonPlane, ButtonPoint, Quaternion.identity) as GameObject;
		Fire.name = "Fire";
	}
}
