/*
 * Falling rock moving at speed 15 that is destroyed by a single bullet for one point, or costs a
 * life when it touches the ship; it also explodes when lives run out.
 */
using UnityEngine;

public class SpaceRockMom : MonoBehaviour {

	public GameObject _explosion;
	
	private int _Speed = 15;
	
	void Update () 
	{
		if (Lives._Lives < 1) 
		{
			
			Destroy (gameObject);
			Instantiate (_explosion,transform.position,transform.rotation);
		}
		
		//การเดินทาง
		if(PausePlay._Pause == false)
		{						
			transform.Translate (0,-_Speed*Time.deltaTime,0);
			
			//Destroy
			if(transform.position.y < -30)
			{
				Destroy (gameObject);
			}
		}
		
		else if (PausePlay._Pause == true)
		{
			transform.Translate (Vector3.zero);
		}//End Ifelse กรณี Play
		
	}//END METHOD UPDATE
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "Bullet(Clone)") 
		{
			Destroy(gameObject);
			Score._Score++;

			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().Explosion ();
			Instantiate (_explosion,transform.position,transform.rotation);
			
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
