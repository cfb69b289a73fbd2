using UnityEngine;

public class TouchSamurai : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
		animation.Play ("idle");
	}
	
	void OnMouseUp(){
		animation.Play ("run");
	}
}
