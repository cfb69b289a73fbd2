using UnityEngine;

public class scaleBG : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (camGPControl._changeView == false) {
			
			transform.localScale = new Vector3(10, 10, 10);
			
		}
		else if (camGPControl._changeView == true) {
			
			transform.localScale = new Vector3(50, 10, 10);
			
		}
		
	}
}
