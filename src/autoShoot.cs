/*
 * Fires three bullets from this object's position every half second while the game is unpaused.
 */
using UnityEngine;
using System.Collections;

public class autoShoot : MonoBehaviour {

	public GameObject _bulletM;
	public GameObject _bulletL;
	public GameObject _bulletR;
	bool _ready = false;

	void Update () 
	{

		if (PausePlay._Pause == false && _ready == false )
		{	
		    StartCoroutine(_Fire());
		}


	}//END UPDATE

	IEnumerator _Fire ()
	{
		// Set before firing so that Update starts no second coroutine until the wait ends and
		// clears the flag.
		_ready = true;

		Instantiate (_bulletM,transform.position,Quaternion.identity);
		Instantiate (_bulletL,transform.position,Quaternion.identity);
		Instantiate (_bulletR,transform.position,Quaternion.identity);
			
		yield return new WaitForSeconds(0.5f);

		_ready = false;

	}//END COROUTINE


}//END CLASS
