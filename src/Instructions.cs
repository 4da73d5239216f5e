/*
 * Centres each GUIText by its measured width and raises it by a sixteenth of the screen height.
 */
using UnityEngine;

public class Instructions : MonoBehaviour {
	public GUIText[] text;
	
	void Start() {
		for(int i=0;i< text.Length;i++) {
			text[i].guiText.pixelOffset = new Vector2((Screen.width/2) - (text[i].guiText.GetScreenRect().width/2), (Screen.height/16));
		}
	}
}
