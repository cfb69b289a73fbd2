/*
 * Drives an enemy car downward with a random sideways drift while the game is unpaused, and counts
 * the bullets that hit it. On its death it explodes with a sound, and may change the score or
 * lives. It reads and writes the static Lives._Lives and Score._Score shared with the HUD scripts,
 * and reads PausePlay._Pause to freeze.
 */
using UnityEngine;

public class ClassicsCar : MonoBehaviour {
	private int _randomWay;
	private int _BulletCount;
	public GameObject _explosion;
	// Use this for initialization
	void Start () {
		// Integer Range excludes 3, so 1 means drift left and 2 means drift right.
		_randomWay = Random.Range(1,3);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Once lives run out, every car explodes on its own and gives no score.
		if(Lives._Lives <1){
			
			
			Destroy(this.gameObject);
			
			GameObject.Find("SoundManager").GetComponent<SoundManager>().Explosion();
			
			Instantiate(_explosion, transform.position, transform.rotation);
			
		}
		if(PausePlay._Pause == false){
			if(_randomWay == 1){
				
				// Per second this moves 3 units sideways and 20 units down.
				transform.Translate(-3 * Time.deltaTime,-20 * Time.deltaTime ,0);
				
			}
			
			if(_randomWay == 2){
				
				transform.Translate(3 * Time.deltaTime,-20 * Time.deltaTime ,0);
				
			}
			
			if(transform.position.y < -30){
				Destroy(gameObject);
			}
			
		}
		else if(PausePlay._Pause == true){
			transform.Translate(Vector3.zero);
		}
		
		// It takes five bullets: after the fifth hit the count is 5, which exceeds 4, and the kill
		// awards 3 points.
		if(_BulletCount > 4){
			Destroy(this.gameObject);
			
			Score._Score+=3;
			
			GameObject.Find("SoundManager").GetComponent<SoundManager>().Explosion();
			
			Instantiate(_explosion, transform.position, transform.rotation);
			
		}
		
	}
	
	void OnTriggerEnter(Collider other){
		
		// Spawned bullets are matched by their default clone name, not by a tag.
		if(other.gameObject.name=="Bullet(Clone)")
		{
			_BulletCount++;
		}
		
		// Ramming the player costs one life instead of giving points.
		if(other.gameObject.name=="SpaceShip"){
			Destroy(this.gameObject);
			Lives._Lives--;
			GameObject.Find("SoundManager").GetComponent<SoundManager>().Explosion();
			Instantiate(_explosion, transform.position, transform.rotation);
		}
		
	}
}
