using UnityEngine;

public class PlayBt : MonoBehaviour {

	public SpaceShipGo _SpaceShipGo ;
	public ButtonSound _ButtonSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp(){
		_ButtonSound.buttonSound ();
		_SpaceShipGo.callGoGo ();
	}
}
