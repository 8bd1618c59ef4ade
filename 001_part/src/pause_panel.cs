/*
 * Draws the pause texture, with an empty GUI box over it, in a window-relative rectangle, using
 * the fraction 0.8 for size and 0.1 for position, the same layout as the menu panel. initIFN finds
 * the shared common component and sets init on a later frame. After that, Update recomputes the
 * rectangle every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class pause_panel : MonoBehaviour
{
	public int pixelWidth;
	public int pixelHeight;

	public int xOffset;
	public int yOffset;

	public common common;

	public bool init;

	public Texture image;

	public virtual float getRelativePanelWidth()
	{
		return 0.8f;
	}

	public virtual float getRelativePanelHeight()
	{
		return 0.8f;
	}

	public virtual float getRelativeYOffset()
	{
		return 0.1f;
	}

	public virtual float getRelativeXOffset()
	{
		return 0.1f;
	}

	public virtual int getPixelWidth()
	{
		return pixelWidth;
	}

	public virtual int getPixelHeight()
	{
		return pixelHeight;
	}

	public virtual int getXOffset()
	{
		return xOffset;
	}

	public virtual int getYOffset()
	{
		return yOffset;
	}

	public virtual void initIFN()
	{
		if (!this.common)
		{
			GameObject obj = GameObject.Find("Common");
			Component c = obj.GetComponent("common");
			this.common = (common)c;
		}
		else
		{
			init = true;
		}
	}

	public virtual void updateBox()
	{
		float w = this.common.getWindowWidth();
		float h = this.common.getWindowHeight();
		pixelWidth = (int)this.common.computeRealSize(w, getRelativePanelWidth());
		pixelHeight = (int)this.common.computeRealSize(h, getRelativePanelHeight());
		xOffset = (int)this.common.computeRealOffset((int)w, 0, getRelativeXOffset());
		yOffset = (int)this.common.computeRealOffset((int)h, 0, getRelativeYOffset());
	}

	public virtual void OnGUI()
	{
		if (!init)
			return;

		Rect rect = new Rect(xOffset, yOffset, pixelWidth, pixelHeight);
		// Depth 2 places this behind the OnGUI output of scripts with a lower depth value.
		GUI.depth = 2;
		GUI.DrawTexture(rect, this.image);
		// The empty Box is drawn after the texture, so the skin's box background and border appear
		// on top of the image in the same rectangle.
		GUI.Box(rect, string.Empty);
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		initIFN();

		if (init)
			updateBox();
	}

	public virtual void Main()
	{
	}
}
