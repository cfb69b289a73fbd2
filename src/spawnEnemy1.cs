using UnityEngine;
using System.Collections;

public class spawnEnemy1 : MonoBehaviour {

	//Random spawn enemy
	bool _random = false;

	//Enemy Type
	public GameObject _SpaceRock;
	public GameObject _Alien;


	void Start () 
	{
		//Start Spawn enemy position
		int x = Random.Range (-30, 30);
		int y = 60;
		int z = 30; 
		
		transform.position = new Vector3 (x, y, z);

	}//END METHOD START

	void Update () 
	{
		if (PausePlay._Pause == false && _random == false) 
		{
			StartCoroutine (chooseEnemy());
		}
	}//END METHOD UPDATE

	IEnumerator chooseEnemy ()
	{
		_random = true;
		int _chooseEnemy = Random.Range (1,4);

		//Spawn OBJ Enemy
		if (_chooseEnemy == 1) 
		{
				Instantiate (_SpaceRock, transform.position, Quaternion.identity );
		}
		else if (_chooseEnemy == 2) 
		{
				Instantiate (_SpaceRock, transform.position, Quaternion.identity );
		}
		else if (_chooseEnemy == 3) 
		{
				Instantiate (_Alien, transform.position, Quaternion.identity );
		}

		yield return new WaitForSeconds (2);

		//Enemy Change Position
		SetNewpos ();
		_random = false;


	}//END COROUTINE

	void SetNewpos ()
	{
		//reposition Enemey
		int x = Random.Range (-30, 30);
		int y = 60;
		int z = 30; 
		
		transform.position = new Vector3 (x, y, z);
		
	}//END METHOD SetNewpos

}//END CLASS
