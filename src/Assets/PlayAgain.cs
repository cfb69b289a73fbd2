using UnityEngine;

public class PlayAgain : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp(){
		
		GameObject.Find("SoundManager").GetComponent<SoundManager>().Button();
		Application.LoadLevel("GamePlay");
	}
}
