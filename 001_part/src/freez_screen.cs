/*
 * Shows a "PRESS TO START" banner centred across the game window; while the pointer is held inside
 * it, the main UI's state is set to "RUNNING". The box comes from the main camera's pixel size,
 * read through the shared common component found in initIFN.
 */
using UnityEngine;

public class freez_screen : MonoBehaviour {
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public common common;
	public bool init = false;
	public Texture image;
	public float getRelativePanelWidth()
	{
		return 0.8f;
	}
	public float getRelativePanelHeight()
	{
		return 0.2f;
	}
	public float getRelativeYOffset()
	{
		return 0.4f;
	}
	public float getRelativeXOffset()
	{
		return 0.1f;
	}
	public int getPixelWidth()
	{
		return pixelWidth;
	}
	public int getPixelHeight()
	{
		return pixelHeight;
	}
	public int getXOffset()
	{
		return xOffset;
	}
	public int getYOffset()
	{
		return yOffset;
	}
	public void initIFN()
	{
		if(this.common  == null){
			GameObject go = GameObject.Find ("Common");
			Component comp = go.GetComponent ("common");
			this.common = (common)comp;
		}
		else
			init = true;
	}	
	public void updateEvents()
	{
		if (this.common.isTouched (getXOffset (), getYOffset (), getPixelWidth (), getPixelHeight ())) {
			main_ui userInterface = (main_ui)this.common.getMainUI ();
			userInterface.setState("RUNNING");
		}
	}
	public void updateBox()
	{
		float windowWidth = this.common.getWindowWidth (); 
		float windowHeight = this.common.getWindowHeight (); 
		
		// For an 800x600 camera: width 640, height 120, x 80 and y 240, which gives equal 80-pixel
		// margins on both sides.
		pixelWidth = (int)this.common.computeRealSize (windowWidth, getRelativePanelWidth ());
		pixelHeight = (int)this.common.computeRealSize (windowHeight, getRelativePanelHeight ());
		
		xOffset = (int)this.common.computeRealOffset ((int)windowWidth, 0, getRelativeXOffset ());
		yOffset = (int)this.common.computeRealOffset ((int)windowHeight, 0, getRelativeYOffset ());
	}
	public void OnGUI()
	{
		if (init == false)
						return;
		Rect boxPosition = new Rect (xOffset, yOffset, pixelWidth, pixelHeight);
		GUI.DrawTexture (boxPosition, image);
		// The leading newline pushes the label down one line inside the box.
		GUI.Box (boxPosition, "\n"+"PRESS TO START");
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update (){
		initIFN ();
		if (init) {
			// Hit-testing runs before updateBox, so a touch is checked against the previous
			// frame's rectangle.
			updateEvents();
			updateBox();
		}
	}
}
