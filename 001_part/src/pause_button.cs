/*
 * Shows a PAUSE box using the full window width, a tenth of its height and zero offsets. When the
 * box is touched, main_ui moves to PAUSE_PANEL. Update recomputes the box from the window size
 * through common and then hit-tests it, both only after initIFN has set init.
 */
using System;
using UnityEngine;

[Serializable]
public class pause_button : MonoBehaviour
{
	public int pixelWidth;
	public int pixelHeight;

	public int xOffset;
	public int yOffset;

	public common common;

	public bool init;

	public virtual float getRelativePanelWidth()
	{
		return 1f;
	}

	public virtual float getRelativePanelHeight()
	{
		return 0.1f;
	}

	public virtual float getRelativeYOffset()
	{
		return 0f;
	}

	public virtual float getRelativeXOffset()
	{
		return 0f;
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
		// The window size is truncated to an int before sizing, whereas the panels pass the float
		// size to computeRealSize.
		int w = (int)this.common.getWindowWidth();
		int h = (int)this.common.getWindowHeight();

		pixelWidth = (int)this.common.computeRealSize(w, getRelativePanelWidth());
		pixelHeight = (int)this.common.computeRealSize(h, getRelativePanelHeight());
		xOffset = (int)this.common.computeRealOffset(w, 0, getRelativeXOffset());
		yOffset = (int)this.common.computeRealOffset(h, 0, getRelativeYOffset());
	}

	/// <summary>
	/// setState runs on every frame the box reads as touched. main_ui switches panels only when the
	/// state differs from the last one applied, so holding the box does not rerun pausePanel.
	/// </summary>
	public virtual void updateEvents()
	{
		if (this.common.isTouched(xOffset, yOffset, pixelWidth, pixelHeight))
		{
			main_ui main = (main_ui)this.common.getMainUI();

			main.setState("PAUSE_PANEL");
		}
	}

	public virtual void OnGUI()
	{
		if (!init)
			return;

		Rect rect = new Rect(xOffset, yOffset, pixelWidth, pixelHeight);
		GUI.Box(rect, "PAUSE");
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		initIFN();
		if (init)
		{
			updateBox();
			updateEvents();
		}
	}

	public virtual void Main()
	{
	}
}
