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
		float cvsxo;// Center View Size x
		float cvszo;// Center View Size z
		Vector3 ctrpixelo;

		//For Camera perspecive
		Vector3 AvatarToWorldPoint;
		Vector3 TitleToWorldPoint;
		Vector3 RollToWorldPoint;
		Vector3 EmptyButtonToWorldPoint;


		//Screen dimentions ortho
		cvsxo=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).x;
		cvszo=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).z;
		// ctrpixelo is the top-right corner. cvsxo and cvszo are the corner-to-corner spans at the
		// same depth, so subtracting them from ctrpixelo reaches the bottom-left corner.
		ctrpixelo=guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4));


		////////////////////////ICONS
		AvatarToWorldPoint = ctrpixelo + new Vector3(-0.6f,1,-0.6f);
		AvatarIcon = Instantiate(buttonPlane, AvatarToWorldPoint, Quaternion.identity) as GameObject;
		AvatarIcon.transform.localScale = new Vector3(1.2f,1f,1.2f);
		AvatarIcon.transform.GetChild(0).renderer.material.mainTexture = AvatarIconTex;
		
		// The title fills the top row from the left edge up to the avatar icon. With cvsxo = 10 it
		// is 8.8 wide and centred 5.6 left of the corner, covering 10 to 1.2 left of it. The
		// avatar covers the last 1.2.
		TitleToWorldPoint=ctrpixelo+new Vector3(-cvsxo/2-0.6f,1,-0.5f);
		TitleIcon = Instantiate(buttonPlane, TitleToWorldPoint, Quaternion.identity) as GameObject;
		TitleIcon.transform.localScale = new Vector3(cvsxo-1.2f,1,1);
		TitleIcon.transform.GetChild(0).renderer.material.mainTexture = TitleIconTex;
		
		RollToWorldPoint=ctrpixelo+new Vector3(-0.5f,1,-5.6f);
		RollIcon = Instantiate(buttonPlane, RollToWorldPoint, Quaternion.identity) as GameObject;
		RollIcon.transform.localScale = new Vector3(1,1,0.8f);
		RollIcon.transform.GetChild(0).renderer.material.mainTexture = RollIconTex;
		
		////////////////////////BUTTONS STREAM
		for (int i=1; i<5; i++){
			// Empty buttons step one unit down per index below the avatar. For i = 1 to 4 this
			// gives z offsets -1.7 to -4.7.
			EmptyButtonToWorldPoint=ctrpixelo+new Vector3(-0.5f,1,-0.7f-i);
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
		float cvsxo;// Center View Size x
		float cvszo;// Center View Size z
		Vector3 ctrpixelo;

		//For Camera perspecive
		GameObject PointOne;
		GameObject PointTwo;
		GameObject PointThree;
		GameObject PointFour;
		GameObject PointFive;
		GameObject PointSix;
		GameObject PointSeven;
		
		//Screen dimentions ortho
		cvsxo=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).x;
		cvszo=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).z;
		ctrpixelo=guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4));
		




		/////////////////Colliders////PerspectiveCamera		
		PointOne=Instantiate(colliderObject, ctrpixelo + new Vector3(-0.6f,1.5f,-0.6f), Quaternion.identity) as GameObject;
		PointOne.transform.localScale = new Vector3(1.2f,3,1.2f);
		PointOne.name = "Gate_Avatar";

		// Gate_Title has the same footprint as the title icon, as Gate_Avatar has the avatar's.
		PointTwo=Instantiate(colliderObject, ctrpixelo + new Vector3(cvsxo/-2-0.6f,1.5f,-0.5f), Quaternion.identity) as GameObject;
		PointTwo.transform.localScale = new Vector3(cvsxo-1.2f,3,1);
		PointTwo.name = "Gate_Title";

		// Gate_Right spans z -1.2 to -6.0, continuing the right edge below Gate_Avatar, which
		// spans -1.2 to 0.
		PointFive=Instantiate(colliderObject, ctrpixelo + new Vector3(-0.5f, 1.5f,-3.6f), Quaternion.identity) as GameObject;
		PointFive.transform.localScale = new Vector3(1,3,4.8f);
		PointFive.name = "Gate_Right";
		
		// Gate_Left sits just outside the left edge: it is 1 wide and centred cvsxo + 0.5 left of
		// the corner.
		PointSix=Instantiate(colliderObject, ctrpixelo + new Vector3(-1*cvsxo-0.5f, 1.5f, -3), Quaternion.identity) as GameObject;
		PointSix.transform.localScale = new Vector3(1,3,6);
		PointSix.name = "Gate_Left";
		
		PointThree=Instantiate(colliderObject, ctrpixelo + new Vector3(cvsxo/-2-0.5f, 1.5f, cvszo*-1+0.5f), Quaternion.identity) as GameObject;
		PointThree.transform.localScale = new Vector3(cvsxo-1,3,1);
		PointThree.name = "Gate_Bottom";
		
		// Top and Base are cvsxo + 1 wide so they reach over both side walls, and cvszo deep so
		// they cover the full screen height.
		PointFour=Instantiate(colliderObject, ctrpixelo + new Vector3(cvsxo/-2-0.5f,  3.5f, -(cvszo/2.0f)), Quaternion.identity) as GameObject;
		PointFour.transform.localScale = new Vector3(cvsxo+1,1,cvszo);
		PointFour.name = "Gate_Top";

		PointSeven=Instantiate(colliderObject, ctrpixelo + new Vector3(cvsxo/-2-0.5f, -0.5f,-(cvszo/2.0f)), Quaternion.identity) as GameObject;
		PointSeven.transform.localScale = new Vector3(cvsxo+1,1,cvszo);
		PointSeven.name = "Gate_Base";

	}

	void PlaceDice(){
		//For Camera ortho
		float cvsxo;// Center View Size x
		float cvszo;// Center View Size z
		Vector3 ctrpixelo;
		
		//Screen dimentions ortho
		cvsxo=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).x;
		cvszo=(guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4))
			 -guiCamera.ScreenToWorldPoint(new Vector3(0,0,4))).z;
		ctrpixelo=guiCamera.ScreenToWorldPoint(new Vector3(guiCamera.pixelWidth,guiCamera.pixelHeight,4));




		//dice stuff
		GameObject D20pos;
		GameObject D8pos;
		GameObject D4pos;
		
		// Dice sit 1.5 above the bottom edge, at 1/6, 3/6 and 5/6 of (cvsxo - 1) measured from the
		// left edge. With cvsxo = 10 the x offsets are -8.5, -5.5 and -2.5.
		D20pos=Instantiate(D20, ctrpixelo + new Vector3((cvsxo-1)/6-cvsxo,1,-(cvszo-1.5f)), Quaternion.identity) as GameObject;
		D8pos=Instantiate(D8, ctrpixelo + new Vector3(3*(cvsxo-1)/6-cvsxo,1,-(cvszo-1.5f)), Quaternion.identity) as GameObject;
		D4pos=Instantiate(D4, ctrpixelo + new Vector3(5*(cvsxo-1)/6-cvsxo,1,-(cvszo-1.5f)), Quaternion.identity) as GameObject;
	}
}
