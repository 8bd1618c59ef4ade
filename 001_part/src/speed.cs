/*
 * Acts as the parent box for slow_button, taking a quarter-width column of the BottomPanel
 * object's bottom_panel that starts at half its width. Start and each Update resolve common and
 * the parent by name. Once both are found, Update recomputes the box and then a lever x offset
 * from it. OnGUI builds a rectangle and a speed label from field b after init is set.
 */
using System;
using UnityEngine;

[System.Serializable]
public class speed : MonoBehaviour {
	public common common;
	public bool init;
	public bottom_panel dady;

	public int leverPixelWidth;
	public int leverPixelHeight;
	public int leverXOffset;
	public int leverYOffset;
	
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public int b;

	
	public Texture image;
	public virtual Component getParent (){
		return(GameObject.Find ("BottomPanel").GetComponent ("bottom_panel")) ;
	}
	
	public virtual int  getParentWidth (){
		return dady.getPixelWidth ();
	}
	
	public virtual int  getParentHeight (){
		return dady.getPixelHeight ();
	}
	
	public virtual int  getParentXOffset (){
		return dady.getXOffset ();
	}
	
	public virtual int  getParentYOffset (){
		return dady.getYOffset ();
	}
	
	public virtual int  getXOffset (){
		return this.xOffset;
	}
	
	public virtual int  getYOffset (){
		return this.yOffset;
	}
	
	public virtual int  getPixelWidth (){
		return this.pixelWidth;
	}
	
	public virtual int  getPixelHeight (){
		return this.pixelHeight;
	}

	
	public virtual float getRelativePanelWidth(){return 0.25f;}
	public virtual float getRelativePanelHeight(){return 1;}
	public virtual float getRelativeYOffset(){ return 0;}
	/// <summary>
	/// Width fraction 0.25 from x fraction 0.5 ends at 0.75, where right_trackpad's column begins.
	/// </summary>
	public virtual float getRelativeXOffset(){return 0.5f;}
	
	/// <summary>
	/// The lever fractions are declared, but nothing reads them.
	/// </summary>
	public virtual float getLeverRelativeWidth(){return 0.2f;}
	public virtual float getLeverRelativeHeight(){return 0.2f;}
	public virtual float getLeverRelativeMaxOffset(){ return 0.1f;}
	public virtual float getLeverRelativeMinOffset(){return 0.6f;}
	
	public virtual void updateBox(){
		
		int parentWidth = getParentWidth ();
		int parentHeight = getParentHeight ();
		
		this.pixelWidth = (int)this.common.computeRealSize (parentWidth, getRelativePanelWidth ());
		this.pixelHeight = (int)this.common.computeRealSize (parentHeight, getRelativePanelHeight ());
		
		this.xOffset = (int)this.common.computeRealOffset (parentWidth, getParentXOffset (), getRelativeXOffset ());
		this.yOffset = (int)this.common.computeRealOffset (parentHeight, getParentYOffset (), getRelativeYOffset ());
		
		// Must follow the assignments above: it reads the pixelWidth and xOffset just computed in
		// this call, with a fixed fraction of 0.1.
		this.leverXOffset = (int)this.common.computeRealOffset (this.pixelWidth, this.xOffset , 0.1f);
		
	}
	
	public virtual void speedUp(int value){
	}
	
	public virtual void speedDown(int value){
	}
	
	public virtual void updateEvents(){
	}
	
	
	public virtual void initIFN(){
		
		if (!this.common || !this.dady) {
			
			this.dady = (bottom_panel)getParent();
			
			GameObject o = GameObject.Find ("Common");
			Component	c = o.GetComponent ("common");
			this.common = (common)c;
		} else {
			init = true;
		}
	}
	
	public virtual void OnGUI () {
		
		if (init) {
			Rect rect = new Rect (this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight);

			// With b equal to 30 the label reads Speed: 30mph, with no space before the unit.
			string p = "Speed: " + this.b + "mph";
			// Depth 2 puts this script's GUI behind scripts using depth 1, such as slow_button,
			// resume and simulation.
			GUI.depth=2;
		}
	}
	
	public virtual void Start () {
		this.initIFN ();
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
