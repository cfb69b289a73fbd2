using UnityEngine;

public class ShowHighScore : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<TextMesh>().text = string.Empty+PlayerPrefs.GetInt ("_highScore");
	}
}
