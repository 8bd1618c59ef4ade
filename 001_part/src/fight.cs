/*
 * Places a FIGHT button in the lower part of the menu panel; while it is held, the main UI is told
 * to start running with "FLIGHT_FIGHT". References are resolved in initIFN, and OnGUI draws the
 * texture plus a labelled box at the computed rectangle.
 */
using UnityEngine;

public class fight : MonoBehaviour {
	public menu_panel dady;
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public common common;
	public bool init = false;
	public Texture image;
	public Component getParent()
	{
		return GameObject.Find ("MenuPanel").GetComponent ("menu_panel");
	}
	public int getParentWidth()
	{
		return dady.getPixelWidth ();
	}
	public int getParentHeight()
	{
		return dady.getPixelHeight ();
	}
	public int getParentXOffset()
	{
		return dady.getXOffset ();
	}
	public int getParentYOffset()
	{
		return dady.getYOffset ();
	}
	public int getXOffset()
	{
		return xOffset;
	}
	public int getYOffset()
	{
		return yOffset;
	}
	public int getPixelWidth()
	{
		return pixelWidth;
	}
	public int getPixelHeight()
	{
		return pixelHeight;
	}
	public float getRelativePanelWidth()
	{
		return 0.8f;
	}
	public float getRelativePanelHeight()
	{
		return 0.35f;
	}
	public float getRelativeYOffset()
	{
		return 0.55f;
	}
	public float getRelativeXOffset()
	{
		return 0.1f;
	}
	public void updateBox()
	{
		int parentWidth = getParentWidth ();
		int parentHeight = getParentHeight ();

		// A 500x400 menu panel at (0,0) gives width floor(500*0.8)=400, height 140, x 50 and y
		// 220. That leaves 50-pixel side margins and 40 pixels below the box.
		pixelWidth = (int)this.common.computeRealSize (parentWidth, getRelativePanelWidth ());
		pixelHeight = (int)this.common.computeRealSize (parentHeight, getRelativePanelHeight ());

		xOffset = (int)this.common.computeRealOffset (parentWidth, getParentXOffset (), getRelativeXOffset ());
		yOffset = (int)this.common.computeRealOffset (parentHeight, getParentYOffset (), getRelativeYOffset ());
	}
	public void updateEvents()
	{
		if (this.common.isTouched (getXOffset (), getYOffset (), getPixelWidth (), getPixelHeight ())) {
			main_ui userInterface = (main_ui)this.common.getMainUI ();
			userInterface.setRunning("FLIGHT_FIGHT");
		}
	}
	public void initIFN()
	{
		if(this.common  == null || this.dady == null){
			GameObject go = GameObject.Find ("Common");
			Component comp = go.GetComponent ("common");
			this.common = (common)comp;
			// Uses Unity's object truth test. The parent is fetched only once common is found, and
			// init is set on a later call.
			if(this.common)
				this.dady = (menu_panel)getParent ();
		}
		else
			init = true;
	}
	public void OnGUI()
	{
		if (init == false)
						return;
		Rect boxPosition = new Rect (xOffset, yOffset, pixelWidth, pixelHeight);
		GUI.DrawTexture (boxPosition, image);
		GUI.Box(boxPosition, "FIGHT");
	}
	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {
		initIFN ();
		if (init) {
			// The hit test runs before updateBox, so it uses the previous frame's rectangle. On
			// the first initialized frame the fields still hold their serialized values.
			updateEvents ();
			updateBox();
		}

	}
}
