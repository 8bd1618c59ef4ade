/*
 * Lays out and draws a RESUME button inside the PausePanel object's pause_panel. When the button
 * is touched, it asks the main UI to enter the RUNNING state. Each Update first resolves the
 * shared common component and the parent by scene lookup. Once both exist, Update recomputes the
 * pixel box from the parent's current box and fixed fractions, then tests for a touch in that box.
 * OnGUI draws only after init is set, using the rectangle stored by the last Update.
 */
using UnityEngine;

[System.Serializable]
public class resume : MonoBehaviour
{
	public pause_panel dady;
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public common common;
	public bool init;
	public Texture image;

	public virtual Component getParent ()
	{
		// Looks up by name on every call, so a missing PausePanel object makes GameObject.Find
		// return null and the chained GetComponent call throw.
		return(GameObject.Find ("PausePanel").GetComponent ("pause_panel")) ;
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

	/// <summary>
	/// Lookup and readiness take separate calls: the call that finds common and the parent leaves
	/// init false, and only a later call that sees both set turns init on; init is never cleared
	/// here.
	/// </summary>
	public virtual void initIFN(){
		
		if (!this.common || !this.dady) {
			GameObject o = GameObject.Find ("Common");
			Component	c = o.GetComponent ("common");
			this.common = (common)c;
			if(this.common){ dady = (pause_panel)getParent(); }
		} else {
			init = true;
		}
	}

	public virtual void updateEvents(){

		if(this.common.isTouched(this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight)){

			main_ui m = (main_ui)this.common.getMainUI();
			m.setState("RUNNING");
		}
	}
	
	public virtual void OnGUI(){
		
		if (init) {

			Rect rect = new Rect (this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight);
			GUI.depth=1;
			GUI.DrawTexture (rect, this.image);
			GUI.Box (rect,"RESUME");
		}
	}
	public virtual void Start () {

	}

	// Update is called once per frame
	public virtual void Update () {
		this.initIFN ();
		if (init) {
			updateBox ();
			updateEvents ();
		}
	}

}
