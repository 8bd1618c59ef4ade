/*
 * Places a textured touch area at the left of the bottom panel, using relative width 0.25, full
 * height and x 0, and steers the plane left through main_ui while it is touched. Each Update runs
 * initIFN until common and the bottom_panel parent are both found. After that it hit-tests and
 * recomputes the box, and OnGUI draws the texture there once init is set.
 */
using System;
using UnityEngine;

[Serializable]
public class left_trackpad : MonoBehaviour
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
		return 0f;
	}

	public virtual void updateBox()
	{
		int parentWidth = getParentWidth();
		int parentHeight = getParentHeight();

		pixelWidth = (int)this.common.computeRealSize(parentWidth, getRelativePanelWidth());
		pixelHeight = (int)this.common.computeRealSize(parentHeight, getRelativePanelHeight());

		xOffset = (int)this.common.computeRealOffset(parentWidth, getParentXOffset(), getRelativeXOffset());
		yOffset = (int)this.common.computeRealOffset(parentHeight, getParentYOffset(), getRelativeYOffset());
	}

	/// <summary>
	/// turnLeft is called on every frame the area reads as touched, so holding it turns
	/// continuously. Each call is scaled by frame time inside turnLeft.
	/// </summary>
	public virtual void updateEvents()
	{
		if (this.common.isTouched(xOffset, yOffset, pixelWidth, pixelHeight))
		{
			main_ui main = (main_ui)this.common.getMainUI();
			main.turnLeft();
		}
	}

	public virtual void initIFN()
	{
		// Both lookups are retried until common and dady are both set. init turns true only on a
		// later call.
		if (!this.common || !dady)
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

	public virtual void OnGUI()
	{
		if (!init)
			return;

		Rect rect = new Rect(xOffset, yOffset, pixelWidth, pixelHeight);
		GUI.DrawTexture(rect, this.image);
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		initIFN();
		if (init)
		{
			// The touch test runs before updateBox, so it checks the rectangle from the previous
			// frame, or the serialized values on the first initialised frame.
			updateEvents();
			updateBox();
		}
	}

	public virtual void Main()
	{
	}
}
