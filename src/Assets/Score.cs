using UnityEngine;

public class Score : MonoBehaviour {

	public static int _Score;
	// Use this for initialization
	void Start () {
	
		_Score = 0;
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<TextMesh>().text = string.Empty+_Score;
		
		if(Input.GetKeyDown(KeyCode.Space)){
			_Score++;
		}
		
	}
}
