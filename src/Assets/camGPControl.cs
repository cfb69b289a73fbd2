/*
 * Flips the shared static _changeView flag when a touch begins on an object tagged SpaceShip,
 * found by a raycast from the main camera. Bullet and scaleBG read this flag.
 */
using UnityEngine;

public class camGPControl : MonoBehaviour {

	void Update () {
		for(int x=0;x<Input.touchCount;x++){
			if(Input.GetTouch(x).phase ==TouchPhase.Began){

				RaycastHit hit;
				Ray _ray=Camera.main.ScreenPointToRay(Input.GetTouch(x).position);
				Debug.DrawRay(_ray.origin,_ray.direction*1000,Color.green);
				if(!Physics.Raycast(_ray,out hit, 1000)){
					// A touch that hits nothing within 1000 units ends the whole loop for this
					// frame, so later touches are skipped.
					return;
				}
				if(hit.collider.gameObject.tag=="SpaceShip"){
					print ("SpaceShip");
					if(_changeView == false){
						_changeView = true;
					}
					else if(_changeView == true){
						_changeView = false;
					}
				}
			}
		}
	}

	public static bool _changeView  = false;

	void Start () {
		// Each scene start resets the flag to true, overriding the field's false initializer.
		_changeView = true;
	}


}
