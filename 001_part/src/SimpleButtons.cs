using UnityEngine;

public class SimpleButtons : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI (){
		int screenWidth = Screen.width;
		int screenHeight = Screen.height;
		// Sizes are fractions of the screen: 20% and 40% wide, 20% high, along the bottom.
		GUI.Button(new Rect(10, screenHeight*.8f, screenWidth*.2f, screenHeight*.2f), "Left");
		GUI.Button(new Rect(screenWidth - 10 - screenWidth*.4f, screenHeight*.8f, screenWidth*.4f, screenHeight*.2f), "Right");
	}
}
