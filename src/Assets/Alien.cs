/*
 * Chases the object named SpaceShip and dies on contact, which costs a life, or after more than
 * three bullet hits, which adds two points. Each death plays an explosion sound and spawns
 * _explosion, using shared statics from Lives, Score and PausePlay.
 */
using UnityEngine;

public class Alien : MonoBehaviour {
	private int _BulletCount;
	public GameObject _explosion;
	private float _Speed;
	// Use this for initialization
	void Start () {
		_Speed = Random.Range(.1f, .2f);
	}
	
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject.name=="Bullet(Clone)")
		{
			_BulletCount++;
		}
		
		if(other.gameObject.name=="SpaceShip"){
			Destroy(this.gameObject);
			Lives._Lives--;
			GameObject.Find("SoundManager").GetComponent<SoundManager>().Explosion();
			Instantiate(_explosion, transform.position, transform.rotation);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(Lives._Lives <1){
			
			
			Destroy(this.gameObject);
			GameObject.Find("SoundManager").GetComponent<SoundManager>().Explosion();
			
			Instantiate(_explosion, transform.position, transform.rotation);
			
		}
		
		if(_BulletCount > 3){
			Destroy(this.gameObject);
			
			Score._Score+=2;
			
			GameObject.Find("SoundManager").GetComponent<SoundManager>().Explosion();
			
			Instantiate(_explosion, transform.position, transform.rotation);
		}
		
		if(PausePlay._Pause == false){
			
			
			if(Lives._Lives > 0){
				
				GameObject _SpaceShip = GameObject.Find("SpaceShip");
				
				// With _Speed 0.15 and a 0.02 s frame, t is 0.003, so the alien closes 0.3% of the
				// remaining gap per frame.
				transform.position = Vector3.Lerp(transform.position, _SpaceShip.transform.position, _Speed * Time.deltaTime);
				
			}
		}
		else if(PausePlay._Pause == true){
			transform.Translate (Vector3.zero);
			
		}
		
	}
}
