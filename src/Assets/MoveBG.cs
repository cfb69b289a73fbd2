/*
 * Scrolls the background downward at _CamSpeed units per second while unpaused, and jumps it back
 * to y 2100 once it drops below 900 so it loops.
 */
using UnityEngine;

public class MoveBG : MonoBehaviour {
public int _CamSpeed = -100;
	// Use this for initialization
	void Start () {
	
	}
	
void FixedUpdate () {
		
		if(PausePlay._Pause == false){
			// Inside FixedUpdate, Time.deltaTime returns the fixed timestep.
			transform.Translate(0,_CamSpeed * Time.deltaTime,0);

			if(transform.position.y < 900){
				
				transform.position = new Vector3(0,2100,100);
				
			}
		}
		else if(PausePlay._Pause == true){
			transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		}


	}
}
