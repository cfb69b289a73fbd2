using UnityEngine;

public class ResetHighScore : MonoBehaviour {
  public ButtonSound _ButtonSound;
  // Use this for initialization
  void Start() {

  }
  
  // Update is called once per frame
  void Update() {

  }

  void OnMouseDown() {
	  _ButtonSound.buttonSound ();
    PlayerPrefs.SetInt("_highScore", 0);
  }
}
