using UnityEngine;

/// <summary>
/// Places five control buttons as clones of buttonPlane, offset from the top-right screen corner at
/// depth 4.
/// </summary>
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
		PlaceGUI();

	}
	
	// Update is called once per frame
	void Update () {
	}


	void PlaceGUI () {
		//For Camera ortho
		float cvsxo;// Center View Size x
		float cvszo;// Center View Size z
		Vector3 ctrpixelo;
		
		//For Camera perspecive
		Vector3 YawLeftPoint;
		
		//Screen dimentions ortho
		cvsxo=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			   -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).x;
		cvszo=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			   -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).z;
		ctrpixelo=guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4));
		
		
		////////////////////////ICONS
		YawLeftPoint = ctrpixelo + new Vector3(-cvsxo + 0.5f,1,-cvszo+0.5f);
		YawLeft = Instantiate(buttonPlane, YawLeftPoint, Quaternion.identity) as GameObject;
		// All the clones come from buttonPlane, so their names are what tells them apart.
		YawLeft.name = "YawLeft";

		YawLeftPoint = ctrpixelo + new Vector3(-cvsxo/2-0.6f,1,-0.5f);
		YawRight = Instantiate(buttonPlane, YawLeftPoint, Quaternion.identity) as GameObject;
		YawRight.name = "YawRight";

		YawLeftPoint = ctrpixelo + new Vector3(-0.5f,1,-5.6f);
		Accel = Instantiate(buttonPlane, YawLeftPoint, Quaternion.identity) as GameObject;
		Accel.name = "Accel";

		YawLeftPoint = ctrpixelo + new Vector3(-0.5f,1,-4.6f);
		Break = Instantiate(buttonPlane, YawLeftPoint, Quaternion.identity) as GameObject;
		Break.name = "Break";

		YawLeftPoint = ctrpixelo + new Vector3(-0.5f,1,-3.6f);
		Fire = Instantiate(buttonPlane, YawLeftPoint, Quaternion.identity) as GameObject;
		Fire.name = "Fire";
	}
}
