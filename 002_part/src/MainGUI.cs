using UnityEngine;

/// <summary>
/// Builds the fixed screen layout at Start: invisible walls, icons on buttonPlane clones and the
/// dice. Every position is an offset from the world point of the top-right screen corner at depth 4
/// from guiCamera, so the layout follows the screen size.
/// </summary>
public class MainGUI : MonoBehaviour {
	public GameObject buttonPlane;
	public Camera guiCamera;
	public GameObject colliderObject;

	//Buttons images
	private GameObject AvatarIcon;
	private GameObject TitleIcon;
	private GameObject RollIcon;
	public Texture2D AvatarIconTex;
	public Texture2D TitleIconTex;
	public Texture2D RollIconTex;
	private GameObject[] ButtonIcons = new GameObject[5];

	//dice game objects
	public GameObject D4;
	public GameObject D6;
	public GameObject D8;
	public GameObject D20;


	// Use this for initialization
	void Start () {
		//Here we are creating some colliders to correspond with the screen edge and checks of the gui buttons 
		PlaceColliders();
		
		PlaceGUI();
		
		//instantiate our 3D dice game objects at the bottom of our screen
		PlaceDice();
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
		Vector3 AvatarToWorldPoint;
		Vector3 TitleToWorldPoint;
		Vector3 RollToWorldPoint;
		Vector3 EmptyButtonToWorldPoint;


		//Screen dimentions ortho
		viewSizeX=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).x;
		viewSizeZ=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).z;
		// viewSizeX and viewSizeZ are the corner-to-corner spans at the same depth, so subtracting
		// them from topRightCorner reaches the bottom-left corner.
		topRightCorner=guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4));


		////////////////////////ICONS
		AvatarToWorldPoint = topRightCorner + new Vector3(-0.6f,1,-0.6f);
		AvatarIcon = Instantiate(buttonPlane, AvatarToWorldPoint, Quaternion.identity) as GameObject;
		AvatarIcon.transform.localScale = new Vector3(1.2f,1f,1.2f);
		AvatarIcon.transform.GetChild(0).renderer.material.mainTexture = AvatarIconTex;
		
		// The title fills the top row from the left edge up to the avatar icon. With viewSizeX = 10
		// it is 8.8 wide and centred 5.6 left of the corner, covering 10 to 1.2 left of it. The
		// avatar covers the last 1.2.
		TitleToWorldPoint=topRightCorner+new Vector3(-viewSizeX/2-0.6f,1,-0.5f);
		TitleIcon = Instantiate(buttonPlane, TitleToWorldPoint, Quaternion.identity) as GameObject;
		TitleIcon.transform.localScale = new Vector3(viewSizeX-1.2f,1,1);
		TitleIcon.transform.GetChild(0).renderer.material.mainTexture = TitleIconTex;
		
		RollToWorldPoint=topRightCorner+new Vector3(-0.5f,1,-5.6f);
		RollIcon = Instantiate(buttonPlane, RollToWorldPoint, Quaternion.identity) as GameObject;
		RollIcon.transform.localScale = new Vector3(1,1,0.8f);
		RollIcon.transform.GetChild(0).renderer.material.mainTexture = RollIconTex;
		
		////////////////////////BUTTONS STREAM
		for (int i=1; i<5; i++){
			// Empty buttons step one unit down per index below the avatar. For i = 1 to 4 this
			// gives z offsets -1.7 to -4.7.
			EmptyButtonToWorldPoint=topRightCorner+new Vector3(-0.5f,1,-0.7f-i);
			ButtonIcons[i] = Instantiate(buttonPlane, EmptyButtonToWorldPoint, Quaternion.identity) as GameObject;
		}
	}

	/// <summary>
	/// The side walls are 3 high and centred at y 1.5, so they fill y 0 to 3. Gate_Top (y 3 to 4)
	/// and Gate_Base (y -1 to 0) close the box above and below, so dice placed at y 1 start inside
	/// it.
	/// </summary>
	void PlaceColliders(){
		//For Gate Collider 
		float viewSizeX;// the view's span along x
		float viewSizeZ;// the view's span along z
		Vector3 topRightCorner;

		//For Camera perspecive
		GameObject GateAvatar;
		GameObject GateTitle;
		GameObject GateBottom;
		GameObject GateTop;
		GameObject GateRight;
		GameObject GateLeft;
		GameObject GateBase;
		
		//Screen dimentions ortho
		viewSizeX=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).x;
		viewSizeZ=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).z;
		topRightCorner=guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4));
		




		/////////////////Colliders////PerspectiveCamera		
		GateAvatar=Instantiate(colliderObject, topRightCorner + new Vector3(-0.6f,1.5f,-0.6f), Quaternion.identity) as GameObject;
		GateAvatar.transform.localScale = new Vector3(1.2f,3,1.2f);
		GateAvatar.name = "Gate_Avatar";

		// Gate_Title has the same footprint as the title icon, as Gate_Avatar has the avatar's.
		GateTitle=Instantiate(colliderObject, topRightCorner + new Vector3(viewSizeX/-2-0.6f,1.5f,-0.5f), Quaternion.identity) as GameObject;
		GateTitle.transform.localScale = new Vector3(viewSizeX-1.2f,3,1);
		GateTitle.name = "Gate_Title";

		// Gate_Right spans z -1.2 to -6.0, continuing the right edge below Gate_Avatar, which
		// spans -1.2 to 0.
		GateRight=Instantiate(colliderObject, topRightCorner + new Vector3(-0.5f, 1.5f,-3.6f), Quaternion.identity) as GameObject;
		GateRight.transform.localScale = new Vector3(1,3,4.8f);
		GateRight.name = "Gate_Right";
		
		// Gate_Left sits just outside the left edge: it is 1 wide and centred viewSizeX + 0.5 left
		// of the corner.
		GateLeft=Instantiate(colliderObject, topRightCorner + new Vector3(-1*viewSizeX-0.5f, 1.5f, -3), Quaternion.identity) as GameObject;
		GateLeft.transform.localScale = new Vector3(1,3,6);
		GateLeft.name = "Gate_Left";
		
		GateBottom=Instantiate(colliderObject, topRightCorner + new Vector3(viewSizeX/-2-0.5f, 1.5f, viewSizeZ*-1+0.5f), Quaternion.identity) as GameObject;
		GateBottom.transform.localScale = new Vector3(viewSizeX-1,3,1);
		GateBottom.name = "Gate_Bottom";
		
		// Top and Base are viewSizeX + 1 wide so they reach over both side walls, and viewSizeZ deep
		// so they cover the full screen height.
		GateTop=Instantiate(colliderObject, topRightCorner + new Vector3(viewSizeX/-2-0.5f,  3.5f, -(viewSizeZ/2.0f)), Quaternion.identity) as GameObject;
		GateTop.transform.localScale = new Vector3(viewSizeX+1,1,viewSizeZ);
		GateTop.name = "Gate_Top";

		GateBase=Instantiate(colliderObject, topRightCorner + new Vector3(viewSizeX/-2-0.5f, -0.5f,-(viewSizeZ/2.0f)), Quaternion.identity) as GameObject;
		GateBase.transform.localScale = new Vector3(viewSizeX+1,1,viewSizeZ);
		GateBase.name = "Gate_Base";

	}

	void PlaceDice(){
		//For Camera ortho
		float viewSizeX;// the view's span along x
		float viewSizeZ;// the view's span along z
		Vector3 topRightCorner;
		
		//Screen dimentions ortho
		viewSizeX=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).x;
		viewSizeZ=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).z;
		topRightCorner=guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4));




		//dice stuff
		GameObject D20Clone;
		GameObject D8Clone;
		GameObject D4Clone;
		
		// Dice sit 1.5 above the bottom edge, at 1/6, 3/6 and 5/6 of (viewSizeX - 1) measured from
		// the left edge. With viewSizeX = 10 the x offsets are -8.5, -5.5 and -2.5.
		D20Clone=Instantiate(D20, topRightCorner + new Vector3((viewSizeX-1)/6-viewSizeX,1,-(viewSizeZ-1.5f)), Quaternion.identity) as GameObject;
		D8Clone=Instantiate(D8, topRightCorner + new Vector3(3*(viewSizeX-1)/6-viewSizeX,1,-(viewSizeZ-1.5f)), Quaternion.identity) as GameObject;
		D4Clone=Instantiate(D4, topRightCorner + new Vector3(5*(viewSizeX-1)/6-viewSizeX,1,-(viewSizeZ-1.5f)), Quaternion.identity) as GameObject;
	}
}
