/*
 * Draws a SIMULATION button inside the MenuPanel object's menu_panel and, when touched, asks the
 * main UI to run FLIGHT_SIMULATION. Update resolves common and the parent by name. It then runs
 * the touch test before recomputing the box, so each hit test reads the rectangle stored on the
 * previous frame.
 */
using UnityEngine;

[System.Serializable]
public class simulation : MonoBehaviour {
	public menu_panel dady;
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public common common;
	public bool init;
	public Texture image;

	public virtual Component getParent ()
	{
		return(GameObject.Find ("MenuPanel").GetComponent ("menu_panel")) ;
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

	public virtual float getRelativePanelWidth(){return 0.8f;}
	public virtual float getRelativePanelHeight(){return 0.35f;}
	public virtual float getRelativeYOffset(){ return 0.1f;}
	public virtual float getRelativeXOffset(){return 0.1f;}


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
		if(this.common.isTouched(this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight)){

			main_ui m = (main_ui)this.common.getMainUI();

			m.setRunning("FLIGHT_SIMULATION");


		}
	}
	
	public virtual void initIFN(){
		
		if (!this.common || !this.dady) {
			GameObject o =GameObject.Find ("Common");
			Component	c = o.GetComponent ("common");
			this.common = (common)c;
			// The parent is searched only after common is found, so both references fill in over
			// one or more calls before init can be set on a later one.
			if(this.common){ this.dady = (menu_panel)getParent(); }
		} else {
			init = true;
		}
	}
	
	public virtual void OnGUI(){
		
		if (init) {

			Rect rect = new Rect (this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight);
			// GUI.depth orders this script's GUI against other scripts; lower depth draws in
			// front, so depth 1 draws over speed's depth 2.
			GUI.depth=1;
			GUI.DrawTexture (rect, this.image);
			GUI.Box (rect,"SIMULATION");
		}
	}
	
	public virtual void Start () {

	}
	
	// Update is called once per frame
	public virtual void Update () {
		this.initIFN ();
		if (init) {
			// Because events run first, the first initialized frame tests whatever size and
			// offsets were serialized on the component, not values computed from the parent.
			updateEvents();
			updateBox ();
		}
	}

}
