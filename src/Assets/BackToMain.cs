using UnityEngine;

public class BackToMain : MonoBehaviour {
	public ButtonSound _ButtonSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp(){
		_ButtonSound.buttonSound();
		Camera.main.transform.position = new Vector3(0,1,-10);
	}
}
