using UnityEngine;

public class Lives : MonoBehaviour {

	public static int _Lives;
	// Use this for initialization
	void Start () {
		_Lives = 5;
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<TextMesh>().text = string.Empty+_Lives;
		if(_Lives < 0){
			GetComponent<TextMesh>().text = "0";
			
		}
	}
}
