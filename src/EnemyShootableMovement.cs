/*
 * Moves an enemy downward while swinging it left and right, flipping direction once a second. It
 * is removed when lives run out, when it falls below y of -30, after more than three bullet hits,
 * or when it touches the ship. A bullet kill adds 5 to the score, and ramming the ship costs a
 * life. Pause state, score and lives are read from shared statics.
 */
using UnityEngine;

public class EnemyShootableMovement : MonoBehaviour {

	private int _BulletCount;

	public GameObject _explosion;

	private float _changeTime ;


	private float _moveX = 1f;
	private float _moveY = -5f;

	private bool _MoveR = true;

	void Update () {

		if (Lives._Lives < 1) {
			
			Destroy (gameObject);
			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().Explosion ();
			Instantiate (_explosion,transform.position,transform.rotation);
		}
		
		_changeTime += Time.deltaTime;
		// The timer wraps after one second, and the reset to exactly 0f is what the equality
		// checks below rely on to flip direction on that frame only.
		if(_changeTime > 1f)
		{
			_changeTime = 0f;
		}
		if(_changeTime == 0f && _MoveR)
		{
			_MoveR = false;
			_moveX = -10f;
		}
		else if(_changeTime == 0f && !_MoveR)
		{
			_MoveR = true;
			_moveX = 10f;
		}
		
		//การเดินทาง
		if(PausePlay._Pause == false)
		{
			transform.Translate (_moveX*Time.deltaTime,_moveY*Time.deltaTime,0);
		}
		
		else if (PausePlay._Pause == true)
		{
			transform.Translate (Vector3.zero);
		}//End Ifelse กรณี Play
		
		//Destroy
		if(transform.position.y < -30)
		{
			Destroy (gameObject);
		}
		
		//Score & Obj Destroy
		if (_BulletCount > 3 ) 
		{
			Destroy (gameObject);
			Score._Score = Score._Score + 5;
			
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
