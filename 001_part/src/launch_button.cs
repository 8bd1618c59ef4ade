/*
 * Places a textured button inside the bottom panel and asks main_ui to launch a bomb whenever it
 * is touched. Each Update runs initIFN, which fetches the shared common component and the
 * bottom_panel parent, and sets init on a later frame. Once init is set, Update rebuilds the box
 * from the parent's size and offset and hit-tests it. OnGUI draws the texture into that same box.
 */
using System;
using UnityEngine;

[Serializable]
public class launch_button : MonoBehaviour
{
	public bottom_panel dady;

	public int pixelWidth;
	public int pixelHeight;

	public int xOffset;
	public int yOffset;

	public common common;

	public bool init;

	public Texture image;

	public virtual Component getParent()
	{
		return GameObject.Find("BottomPanel").GetComponent("bottom_panel");
	}

	public virtual int getParentWidth()
	{
		return dady.getPixelWidth();
	}

	public virtual int getParentHeight()
	{
		return dady.getPixelHeight();
	}

	public virtual int getParentXOffset()
	{
		return dady.getXOffset();
	}

	public virtual int getParentYOffset()
	{
		return dady.getYOffset();
	}

	public virtual int getXOffset()
	{
		return xOffset;
	}

	public virtual int getYOffset()
	{
		return yOffset;
	}

	public virtual int getPixelWidth()
	{
		return pixelWidth;
	}

	public virtual int getPixelHeight()
	{
		return pixelHeight;
	}

	public virtual float getRelativePanelWidth()
	{
		return 0.25f;
	}

	public virtual float getRelativePanelHeight()
	{
		return 1f;
	}

	public virtual float getRelativeYOffset()
	{
		return 0f;
	}

	public virtual float getRelativeXOffset()
	{
		return 0.25f;
	}

	/// <summary>
	/// Initialisation takes at least two frames. The frame that looks up Common and the parent
	/// leaves init false, and the next call sees common set and flips init to true.
	/// </summary>
	public virtual void initIFN()
	{
		if (!this.common)
		{
			GameObject obj = GameObject.Find("Common");
			Component c = obj.GetComponent("common");
			this.common = (common)c;
			dady = (bottom_panel)getParent();
		}
		else
		{
			init = true;
		}
	}

	public virtual void updateBox()
	{
		int parentWidth = getParentWidth();
		int parentHeight = getParentHeight();

		pixelWidth = (int)this.common.computeRealSize(parentWidth, getRelativePanelWidth());
		pixelHeight = (int)this.common.computeRealSize(parentHeight, getRelativePanelHeight());

		// Offsets start from the parent's own offset, so the button moves with the panel. For a
		// parent 800 wide, computeRealOffset receives 800, the parent x and 0.25.
		xOffset = (int)this.common.computeRealOffset(parentWidth, getParentXOffset(), getRelativeXOffset());
		yOffset = (int)this.common.computeRealOffset(parentHeight, getParentYOffset(), getRelativeYOffset());
	}

	public virtual void OnGUI()
	{
		if (!init)
			return;

		Rect rect = new Rect(xOffset, yOffset, pixelWidth, pixelHeight);
		GUI.DrawTexture(rect, this.image);
	}

	public virtual void updateEvents()
	{
		if (this.common.isTouched(xOffset, yOffset, pixelWidth, pixelHeight))
		{
			main_ui main = (main_ui)this.common.getMainUI();
			main.launchBomb();
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		initIFN();
		if (init)
		{
			// The box is refreshed before the touch test, so the hit test uses this frame's
			// layout.
			updateBox();
			updateEvents();
		}
	}

	public virtual void Main()
	{
	}
}
