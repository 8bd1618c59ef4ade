/*
 * Lays out a touch area inside the "Speed" panel and, while the pointer is held inside it, calls
 * accelerate on the main UI every frame. Each Update first resolves references through initIFN,
 * then recomputes the box from the parent's current size and position, then hit-tests it. OnGUI
 * draws the texture at that box once init is set.
 */
using UnityEngine;

public class accelerate_button : MonoBehaviour {
	public common common;
	public bool init = false;
	public speed dady;
	public int leverPixelWidth;
	public int leverPixelHeight;
	public int leverXOffset;
	public int leverYOffset;
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset ;
	public int yOffset ;
	public int speed;
	public Texture image;
	public Component getParent()
	{
		return GameObject.Find ("Speed").GetComponent ("speed");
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
		return 0.91f;
	}
	public float getRelativePanelHeight()
	{
		return 0.35f;
	}
	public float getRelativeYOffset()
	{
		return 0.1f;
	}
	public float getRelativeXOffset()
	{
		return 0.03f;
	}
	public void updateBox()
	{
		int parentWidth = getParentWidth ();
		int parentHeight = getParentHeight ();
		
		// Size and offset are fractions of the parent, floored. With a 400x200 parent at (100,50):
		// width floor(400*0.91)=364, height floor(200*0.35)=70, x floor(100+12)=112, y
		// floor(50+20)=70.
		pixelWidth = (int)this.common.computeRealSize (parentWidth, getRelativePanelWidth ());
		pixelHeight = (int)this.common.computeRealSize (parentHeight, getRelativePanelHeight ());
		
		xOffset = (int)this.common.computeRealOffset (parentWidth, getParentXOffset (), getRelativeXOffset ());
		yOffset = (int)this.common.computeRealOffset (parentHeight, getParentYOffset (), getRelativeYOffset ());
	}
	public void updateEvents()
	{
		if(Input.GetKeyDown("i"))
			Debug.Log("SLOW");

		if(this.common.isTouched (getXOffset (), getYOffset (), getPixelWidth (), getPixelHeight ()))
		{
			main_ui userInterface = (main_ui)this.common.getMainUI ();
			userInterface.accelerate ();
		}
	}
	/// <summary>
	/// Fetches both references on one call but sets init only on a later call that finds them
	/// present, so layout and drawing start a frame after lookup. Because Start also calls this,
	/// the first Update can already initialize.
	/// </summary>
	public void initIFN()
	{
		if(this.common  == null || this.dady == null){
			this.dady = (speed)getParent ();
			GameObject go = GameObject.Find ("Common");
			Component comp = go.GetComponent ("common");
			this.common = (common)comp;
		}
		else
			init = true;
	}
	public void OnGUI()
	{
		if (init == false)
						return;
		Rect boxPosition = new Rect (xOffset, yOffset, pixelWidth, pixelHeight);
		GUI.depth = 1;
		GUI.DrawTexture (boxPosition, image);
	}
	// Use this for initialization
	void Start () {
		initIFN ();
	}
	// Update is called once per frame
	void Update () {
		initIFN ();
		if (init) {
						updateBox ();
						updateEvents ();
				}

	}
}
