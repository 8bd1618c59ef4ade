using UnityEngine;

public class SimpleButtons : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI (){
		int buttonWidth = Screen.width;
		int buttonHeight = Screen.height;
		// Sizes are fractions of the screen: 20% and 40% wide, 20% high, along the bottom.
		GUI.Button(new Rect(10, buttonHeight*.8f, buttonWidth*.2f, buttonHeight*.2f), "Left");
		GUI.Button(new Rect(buttonWidth - 10 - buttonWidth*.4f, buttonHeight*.8f, buttonWidth*.4f, buttonHeight*.2f), "Right");
	}
}
