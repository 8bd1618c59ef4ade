/*
 * Places a textured touch area in the BottomPanel object's bottom_panel and, while touched, tells
 * the main UI to turn right. Update resolves common and the parent by scene lookup. Once both are
 * present, it recomputes the area from the parent's box and then checks for a touch, so the hit
 * test uses this frame's rectangle. OnGUI draws the texture in the rectangle last stored by
 * Update.
 */
using UnityEngine;

[System.Serializable]
public class right_trackpad : MonoBehaviour {
	public bottom_panel dady;
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public common common;
	public bool init;
	public Texture image;
	
	public virtual Component getParent ()
	{
		return(GameObject.Find("BottomPanel").GetComponent("bottom_panel")) ;
	}
	
	public virtual int  getParentWidth ()
	{
		return dady.getPixelWidth ();
	}
	
	public virtual int  getParentHeight ()
	{
		return dady.getPixelHeight ();
	}
	
	public virtual int  getParentXOffset ()
	{
		return dady.getXOffset ();
	}
	
	public virtual int  getParentYOffset ()
	{
		return dady.getYOffset ();
	}
	
	public virtual int  getXOffset ()
	{
		return this.xOffset;
	}
	
	public virtual int  getYOffset ()
	{
		return this.yOffset;
	}
	
	public virtual int  getPixelWidth ()
	{
		return this.pixelWidth;
	}
	
	public virtual int  getPixelHeight ()
	{
		return this.pixelHeight;
	}

	/// <summary>
	/// The x fraction 0.75 plus the width fraction 0.25 sum to 1.0 of the parent width; speed uses
	/// 0.5 plus 0.25, which meets this column at 0.75.
	/// </summary>
	public virtual float getRelativePanelWidth(){return 0.25f;}
	public virtual float getRelativePanelHeight(){return 1;}
	public virtual float getRelativeYOffset(){ return 0;}
	public virtual float getRelativeXOffset(){return 0.75f;}
	
	
	public virtual void updateBox()
	{
		int parentWidth = getParentWidth ();
		int parentHeight = getParentHeight ();
		
		this.pixelWidth = (int)this.common.computeRealSize (parentWidth, getRelativePanelWidth ());
		this.pixelHeight = (int)this.common.computeRealSize (parentHeight, getRelativePanelHeight ());
		
		this.xOffset = (int)this.common.computeRealOffset (parentWidth, getParentXOffset (), getRelativeXOffset ());
		this.yOffset = (int)this.common.computeRealOffset (parentHeight, getParentYOffset (), getRelativeYOffset ());
	}

	public virtual void updateEvents(){
		// Each Update in which isTouched returns true calls turnRight again.
		if(this.common.isTouched(this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight)){
			main_ui m = (main_ui) this.common.getMainUI();
			m.turnRight();
		}
	}

	/// <summary>
	/// Unlike resume and simulation, the parent is fetched even when common was not found; init
	/// becomes true only on a later call that sees both set.
	/// </summary>
	public virtual void initIFN(){
		if (!this.common || !this.dady) {
			GameObject o = GameObject.Find ("Common");
			Component c = o.GetComponent ("common");
			this.common = (common)c;
			this.dady = (bottom_panel) getParent();
		} else {
			init = true;
		}
	}


	public virtual void OnGUI () {
		
		if (init) {
			Rect rect = new Rect (this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight);
			GUI.DrawTexture (rect, this.image);

		}
	}
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		this.initIFN ();
		if (init) {
			updateBox ();
			updateEvents();
		}
	}

}
