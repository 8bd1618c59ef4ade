/*
 * Each frame, draws two full-height buttons that each fill half the screen: the left loads scene 1
 * and the right loads scene 2.
 */
using UnityEngine;

public class GUICHoice : MonoBehaviour {     
	void OnGUI () {
		
		if(GUI.Button(new Rect(0, 0, Screen.width/2, Screen.height), 
		"Version 1")) {
			Application.LoadLevel(1);
		}
		if(GUI.Button(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height), 
		"Version 2")) {
			Application.LoadLevel(2);
		}
	}
}
