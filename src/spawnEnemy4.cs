/*
 * Every second, drops one of five enemy types at its current point, each picked with equal odds,
 * then moves itself to a new random x at y 60, z 30. The _random flag keeps only one spawn
 * coroutine running at a time, and no new cycle starts while paused.
 */
using UnityEngine;
using System.Collections;

public class spawnEnemy4 : MonoBehaviour {

	//Random spawn enemy
	bool _random = false;
	
	//Enemy Type
	public GameObject _SpaceRock;
	public GameObject _Alien;
	public GameObject _ClassCar;
	public GameObject _Samurai;
	public GameObject _Guitar;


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
		// Integer max is exclusive, so the values 1 to 5 each map to one prefab.
		int _chooseEnemy = Random.Range (1,6);
		
		//Spawn OBJ Enemy
		if (_chooseEnemy == 1) 
		{
			Instantiate (_SpaceRock, transform.position, Quaternion.identity );
		}
		else if (_chooseEnemy == 2) 
		{
			Instantiate (_Alien, transform.position, Quaternion.identity );
		}
		else if (_chooseEnemy == 3) 
		{
			Instantiate (_ClassCar, transform.position, Quaternion.identity );
		}
		else if (_chooseEnemy == 4) 
		{
			Instantiate (_Samurai, transform.position, Quaternion.identity );
		}
		else if (_chooseEnemy == 5) 
		{
			Instantiate (_Guitar, transform.position, Quaternion.identity );
		}
		
		// A cycle already in this wait still finishes, even if pause begins.
		yield return new WaitForSeconds (1);
		
		
		//Enemy Change Position
		SetNewpos ();
		_random = false;
	}
	
	
	void SetNewpos ()
	{
		//reposition Enemy
		int x = Random.Range (-30, 30);
		int y = 60;
		int z = 30; 
		
		transform.position = new Vector3 (x, y, z);
		
	}//END METHOD SetNewpos

	
}//END CLASS
