using UnityEngine;

public class FaceBookBt : MonoBehaviour {
	public ButtonSound _ButtonSound;

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp(){
		_ButtonSound.buttonSound ();
		Application.OpenURL("http://facebook.com/ExampleGameStudio/");
	}
}
