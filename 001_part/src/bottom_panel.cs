/*
 * Sizes a full-width strip that covers the lowest 30 percent of the game window. It is recomputed
 * from the main camera's pixel size every frame once the shared common component is found.
 */
using UnityEngine;

public class bottom_panel : MonoBehaviour {
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public common common;
	public bool init = false;
	public Texture image;
	public float getRelativePanelWidth()
	{
		return 1f;
	}
	public float getRelativePanelHeight()
	{
		return 0.3f;
	}
	public float getRelativeYOffset()
	{
		return 0.7f;
	}
	public float getRelativeXOffset()
	{
		return 0.0f;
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
	/// <summary>
	/// Sets init only on the call after common is found, so the box is first computed one frame
	/// after the lookup.
	/// </summary>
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
	public void updateBox()
	{	
		int windowWidth = (int)common.getWindowWidth(); 
		int windowHeight = (int)common.getWindowHeight(); 

		// For an 800x600 camera this gives width 800, height floor(600*0.3)=180, x 0 and y
		// floor(600*0.7)=420, so the strip ends at the window's bottom edge.
		pixelWidth = (int)this.common.computeRealSize (windowWidth, getRelativePanelWidth ());
		pixelHeight = (int)this.common.computeRealSize (windowHeight, getRelativePanelHeight ());
		
		xOffset = (int)this.common.computeRealOffset (windowWidth, 0, getRelativeXOffset ());
		yOffset = (int)this.common.computeRealOffset (windowHeight, 0, getRelativeYOffset ());

	}
	public void OnGUI()
	{
		if (init == false)
						return;
		Rect boxPosition = new Rect (xOffset, yOffset, pixelWidth, pixelHeight);
	
	}
	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {
		initIFN ();
		if (init) 
			updateBox ();

	}
}
