using UnityEngine;

public class common : MonoBehaviour {
	
	public Component getMainUI()
	{
		return GameObject.Find ("UserInterface").GetComponent ("main_ui");
	}

	/// <summary>
	/// True while the pointer is pressed, or a finger is down, inside the box.
	/// </summary>
	public bool isTouched(int xOffset, int  yOffset, int width, int  height)
	{
		int mouseX = (int)Input.mousePosition.x;
		// mousePosition counts y up from the bottom, while GUI rectangles count down from the top,
		// hence the flip.
		int mouseY = (int)(getWindowHeight() - Input.mousePosition.y);
		return Input.GetMouseButton (0) && isTouchInside (xOffset, yOffset, width, height, mouseX, mouseY);
	}
	
	public float getWindowWidth()
	{
		return Camera.main.pixelWidth;
	}
	
	public float getWindowHeight()
	{
		return Camera.main.pixelHeight;
	}

	public float computeRealSize(float size, float relative)
	{
		return Mathf.Floor(size * relative);
	}
	public float computeRealOffset(int size, int  offset, float relativeOffset)
	{
		return Mathf.Floor (offset + size * relativeOffset);
	}
	public void getGameConsts()
	{

	}
	/// <summary>
	/// Edges are exclusive; a zero or negative width or height never matches.
	/// </summary>
	public bool isTouchInside(int  xoffset, int  yoffset, int  width, int  height, int  x, int  y)
	{
		bool result = (x > xoffset);
		if(result){
			result = (x < (xoffset + width));
		}
		if(result){
			result = (y > yoffset);
		}
		if(result){
			result = (y < (yoffset+height));
		}
		return result;
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
}
