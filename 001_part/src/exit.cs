/*
 * Places an EXIT button in the lower right of the pause panel; while the pointer is held inside
 * it, it sets the main UI's state to "MENU_PANEL". Update resolves references, recomputes the box
 * from the pause panel's current size and position, then hit-tests. OnGUI draws a texture and a
 * labelled box over the same rectangle.
 */
using UnityEngine;

public class exit : MonoBehaviour {
	public pause_panel dady;
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public common common;
	public bool init = false;
	public Texture image;
	public Component getParent()
	{
		return GameObject.Find ("PausePanel").GetComponent ("pause_panel");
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
		return 0.25f;
	}
	public float getRelativePanelHeight()
	{
		return 0.25f;
	}
	public float getRelativeYOffset()
	{
		return 0.7f;
	}
	public float getRelativeXOffset()
	{
		return 0.7f;
	}
	
	public void updateBox()
	{
		int parentWidth = getParentWidth ();
		int parentHeight = getParentHeight ();
		
		// With a 300x200 pause panel at (50,40): width 75, height 50, x floor(50+210)=260, y
		// floor(40+140)=180. Since 0.7 plus 0.25 is under 1, the box stays inside the panel.
		pixelWidth = (int)this.common.computeRealSize (parentWidth, getRelativePanelWidth ());
		pixelHeight = (int)this.common.computeRealSize (parentHeight, getRelativePanelHeight ());
		
		xOffset = (int)this.common.computeRealOffset (parentWidth, getParentXOffset (), getRelativeXOffset ());
		yOffset = (int)this.common.computeRealOffset (parentHeight, getParentYOffset (), getRelativeYOffset ());
	}
	public void initIFN()
	{
		
		// The parent is looked up only after common exists. init turns true on a later call that
		// finds both set, so nothing is laid out or drawn until then.
		if(this.common  == null || this.dady == null){
			GameObject go = GameObject.Find ("Common");
			Component comp = go.GetComponent ("common");
			this.common = (common)comp;
			if(this.common != null)
				this.dady = (pause_panel)getParent ();
		}
		else
			init = true;
	}
	public void updateEvents()
	{
		if (this.common.isTouched (getXOffset (), getYOffset (), getPixelWidth (), getPixelHeight ())) {
			main_ui userInterface = (main_ui)this.common.getMainUI ();
			userInterface.setState("MENU_PANEL");
		}
	}
	public void OnGUI()
	{
		if (init == false)
			return;
		Rect boxPosition = new Rect (xOffset, yOffset, pixelWidth, pixelHeight);
		GUI.depth = 1;
		GUI.DrawTexture (boxPosition, image);
		GUI.Box(boxPosition, "EXIT");
	}
	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {
		initIFN ();
		if (init) {
			updateBox();
			updateEvents();
		}
	}
}
