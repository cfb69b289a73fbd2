using UnityEngine;

public class GunBT : MonoBehaviour {

	public float _x = -2f;
	public float _y = -2f;
	public float _width = 1f;
	public float _height = 2f;
	// Use this for initialization
	void Start () {
		guiTexture.pixelInset = new Rect (Screen.width/_x, Screen.height/_y,Screen.width/_width,Screen.height/_height);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
