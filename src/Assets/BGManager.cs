/*
 * Picks one of four backgrounds at random on start and activates it, leaving the other three in
 * the state the scene gave them.
 */
using UnityEngine;

public class BGManager : MonoBehaviour {
	
	public GameObject _BG1;
	public GameObject _BG2;
	public GameObject _BG3;
	public GameObject _BG4;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes the upper bound, so this yields 1 to 4, one value per case
		// below.
		int _BackGround = Random.Range(1, 5);
		
		switch(_BackGround){
			
		case 1 :
			
			_BG1.gameObject.SetActive(true);
			
			break;
			
			
		case 2 :
			
			_BG2.gameObject.SetActive(true);
			
			break;
		case 3 :
			
			
			_BG3.gameObject.SetActive(true);
			
			break;
			
			
		case 4 :
			
			
			_BG4.gameObject.SetActive(true);
			
			break;
			
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
