/*
 * Each frame compares the saved high score with the live Score._Score, then stores and displays
 * the larger of the two.
 */
using UnityEngine;

public class HighScore : MonoBehaviour {
	private int _highScore;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetInt returns 0 when the key has not been stored yet.
		_highScore = PlayerPrefs.GetInt("_highScore");
		
		if(_highScore < Score._Score){
			
			_highScore = Score._Score;
			PlayerPrefs.SetInt ("_highScore",_highScore);
			GetComponent<TextMesh>().text = string.Empty+_highScore;
			
		}
		else if(_highScore > Score._Score){
			_highScore = PlayerPrefs.GetInt ("_highScore");
			GetComponent<TextMesh>().text = string.Empty+_highScore;
		}
		
	}
}
