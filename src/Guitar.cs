/*
 * Falls straight down and acts as a bonus target: destroying it with more than three bullet hits,
 * or colliding with the ship, grants an extra life. A bullet kill also advances the shared music
 * index one step through 1, 2, 3 and back to 1, which ChooseMSGamePlay reads to switch tracks. It
 * is also removed when lives run out or when it drops below y of -30.
 */
using UnityEngine;

public class Guitar : MonoBehaviour {

	private int _BulletCount;

	public GameObject _explosion;

	private int _Speed = 5;

	void Update () {

			if (Lives._Lives < 1) 
			{

				Destroy (gameObject);
				GameObject.Find ("SoundManager").GetComponent<SoundManager> ().Explosion ();
				Instantiate (_explosion,transform.position,transform.rotation);

			}

			//การเดินทาง
			if(PausePlay._Pause == false)
			{						
				transform.Translate (0,-_Speed*Time.deltaTime,0);
				
			}
			
			else if (PausePlay._Pause == true)
			{
				transform.Translate (Vector3.zero);
			}
			
			//Destroy
			if(transform.position.y < -30)
			{
				Destroy (gameObject);
			}
			
			//Score & Obj Destroy
			if (_BulletCount > 3 ) 
			{
				Destroy (gameObject);
				// The cycle wraps, so 3 becomes 1 and the index stays in the range
				// ChooseMSGamePlay's switch handles.
				if (ChooseMSGamePlay._chooseMS == 1)
				{
					ChooseMSGamePlay._chooseMS = 2;
				}
				
				else if (ChooseMSGamePlay._chooseMS == 2)
				{
					ChooseMSGamePlay._chooseMS = 3;
				}
				
				else if (ChooseMSGamePlay._chooseMS == 3)
				{
					ChooseMSGamePlay._chooseMS = 1;
				}
				
				Lives._Lives = Lives._Lives + 1;

                GameObject.Find ("SoundManager").GetComponent<SoundManager> ().Explosion ();
				Instantiate (_explosion,transform.position,transform.rotation);
				
				
			}//ENDIFCOUNT

	}//END METHOD UPDATE

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "Bullet(Clone)") 
		{
			_BulletCount++;	
		}
		if (other.gameObject.name == "SpaceShip") 
		{
			Destroy(gameObject);
			Lives._Lives=Lives._Lives+1;

			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().Explosion ();
			Instantiate (_explosion,transform.position,transform.rotation);
			
		}//ENDIFNAME
		
	}//END OnTriggerEnter

}//END CLASS
