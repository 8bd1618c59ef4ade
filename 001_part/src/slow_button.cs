/*
 * Places a textured touch area inside the Speed object's speed component and, when touched, calls
 * slow on the main UI. Start already runs the scene lookup, so the first Update can set init. On
 * that same frame it recomputes the box from the parent's box and tests for a touch. The parent's
 * box comes from its own last updateBox, which may be this frame's or the previous one's depending
 * on script execution order.
 */
using System;
using UnityEngine;

[System.Serializable]
public class slow_button : MonoBehaviour {
	public common common;
	public bool init;

	public speed dady;
	public int leverPixelWidth;
	public int leverPixelHeight;
	public int leverXOffset;
	public int leverYOffset;
	
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public int speed;

	
	public Texture image;
	public virtual Component getParent (){
		return(GameObject.Find ("Speed").GetComponent ("speed")) ;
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

	
	/// <summary>
	/// Vertically the area spans 0.55 to 0.9 of the parent's height (0.55 plus 0.35); horizontally
	/// 0.03 plus 0.91 ends at 0.94 of its width.
	/// </summary>
	public virtual float getRelativePanelWidth(){return 0.91f;}
	public virtual float getRelativePanelHeight(){return 0.35f;}
	public virtual float getRelativeYOffset(){ return 0.55f;}
	public virtual float getRelativeXOffset(){return 0.03f;}

	
	public virtual void updateBox(){

		int parentWidth = getParentWidth ();
		int parentHeight = getParentHeight ();

		this.pixelWidth = (int)this.common.computeRealSize (parentWidth, getRelativePanelWidth ());
		this.pixelHeight = (int)this.common.computeRealSize (parentHeight, getRelativePanelHeight ());

		this.xOffset = (int)this.common.computeRealOffset (parentWidth, getParentXOffset (), getRelativeXOffset ());
		this.yOffset = (int)this.common.computeRealOffset (parentHeight, getParentYOffset (), getRelativeYOffset ());

	}

	public virtual void speedUp(int value){
	}
	
	public virtual void speedDown(int value){
	}

	public virtual void updateEvents(){

		// The i key only writes SLOW to the log; it does not call slow, so only a touch slows.
		if(Input.GetKeyDown("i"))
			Debug.Log ("SLOW");

		if(this.common.isTouched(this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight)){
			main_ui m = (main_ui)this.common.getMainUI();
			m.slow();
		}
	}

	
	public virtual void initIFN(){
		
		// Here the parent is fetched before common, whether or not common turns up; a missing
		// Speed or Common object makes the chained GetComponent throw.
		if (!this.common || !this.dady) {
			this.dady = (speed)getParent();
			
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
			GUI.depth=1;
			GUI.DrawTexture (rect, this.image);
		}
	}
	
	public virtual void Start () {
		this.initIFN ();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		this.initIFN ();
		if (init) {
			updateBox();
			updateEvents ();
		}
	}
	
}
