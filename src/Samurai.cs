/*
 * Enemy that falls at speed 10 while its child model's run animation plays, and sets the animation
 * speed to 0 while the game is paused. It needs five bullet hits (a count above four) and then
 * gives 4 points; touching the ship destroys it and costs a life.
 */
using UnityEngine;

public class Samurai : MonoBehaviour {

	public GameObject _dokebimusai;
	private int _BulletCount;

	public GameObject _explosion;

	private int _Speed = 10;


	void Update () 
	{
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

			// Animation speed is set every frame from the pause flag, so resuming needs no
			// separate call.
			_dokebimusai.animation["run"].speed = 1;

		}
		
		else if (PausePlay._Pause == true)
		{
			transform.Translate (Vector3.zero);

			_dokebimusai.animation["run"].speed = 0;
		}
		
		//Destroy
		if(transform.position.y < -30)
		{
			Destroy (gameObject);
		}
		
		//Score & Obj Destroy
		if (_BulletCount > 4 ) 
		{
			Destroy (gameObject);
			Score._Score = Score._Score + 4;

			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().Explosion ();
			Instantiate (_explosion,transform.position,transform.rotation);
			
			
		}//ENDIFCOUNT

	}//END METHOD UPDATE

	/// <summary>
	/// Each trigger entry by an object named exactly Bullet(Clone) counts one hit, and the destroy
	/// check runs in Update on a later frame.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "Bullet(Clone)") 
		{
			_BulletCount++;	
		}
		//หากดาวเทียมชนศัตรูทำลายตัวจรวด
		if (other.gameObject.name == "SpaceShip") 
		{
			Destroy(gameObject);
			Lives._Lives--;

			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().Explosion ();
			Instantiate (_explosion,transform.position,transform.rotation);
			
		}//ENDIFNAME
		
	}//END OnTriggerEnter

}//END CLASS
