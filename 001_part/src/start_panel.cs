/*
 * Covers the whole window with a PRESS TO START image and, when touched, asks the main UI for the
 * MENU_PANEL state. It has no parent. Its box comes from the window size reported by common, with
 * fractions 1, 1, 0, 0 and a parent offset of 0.
 */
using UnityEngine;

[System.Serializable]
public class start_panel : MonoBehaviour {
	public int pixelWidth;
	public int pixelHeight;
	public int xOffset;
	public int yOffset;
	public common common;
	public Texture image;
	public bool init;

	public virtual float getRelativePanelWidth(){return 1;}
	public virtual float getRelativePanelHeight(){return 1;}
	public virtual float getRelativeYOffset(){ return 0;}
	public virtual float getRelativeXOffset(){return 0;}


	public virtual int  getPixelWidth(){
		return this.pixelWidth;
	}

	public virtual int  getPixelHeight (){
		return this.pixelHeight;
	}

	public virtual int  getXOffset (){
		return this.xOffset;
	}

	public virtual int  getYOffset(){
		return this.yOffset;
	}
	
	public virtual void updateBox(){

		float parentWidth = this.common.getWindowWidth ();
		float parentHeight = this.common.getWindowHeight ();
		
		this.pixelWidth = (int)this.common.computeRealSize (parentWidth, getRelativePanelWidth ());
		this.pixelHeight = (int)this.common.computeRealSize (parentHeight, getRelativePanelHeight ());
		
		// Window size is passed as a float for the sizes but cast to int here, truncating any
		// fractional part before the offset is computed.
		this.xOffset = (int)this.common.computeRealOffset((int)parentWidth, 0, getRelativeXOffset());
		this.yOffset = (int)this.common.computeRealOffset((int)parentHeight, 0, getRelativeYOffset());
		
	}

	public virtual void updateEvents(){
		if(this.common.isTouched(this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight)){
			main_ui m = (main_ui)this.common.getMainUI();
			m.setState("MENU_PANEL");
		}
	}

	public virtual void initIFN(){
		
		// Only common is needed, so init is set on the call after common is found.
		if(!this.common){
			GameObject commonObject =GameObject.Find("Common");
			Component	c = commonObject.GetComponent("common");
			this.common = (common) c;
		}else{
			init = true;
		}
	}

	public virtual void OnGUI () {
		
		if (init) {
			Rect rect = new Rect (this.xOffset, this.yOffset, this.pixelWidth, this.pixelHeight);

			GUI.DrawTexture (rect, this.image);
			GUI.Box(rect, "PRESS TO START");
		}
	}
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// The touch test runs before updateBox, so it checks the rectangle from the previous
		// frame.
		this.initIFN ();
		if (init) {
			updateEvents ();
			updateBox ();
		}
	}
}
