using UnityEngine;

public class MainMenuBt : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp(){
		
		GameObject.Find("SoundManager").GetComponent<SoundManager>().Button();
		Application.LoadLevel("MainMenu");
		
	}
}
