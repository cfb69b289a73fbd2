/*
 * Moves an enemy bullet down 35 and right 5 units per second in local space while unpaused,
 * removing it below world y -30 or when lives drop under one. Touching SpaceShip costs a life,
 * plays a sound and spawns _bulletPar.
 */
using UnityEngine;

public class EnemyBulletR : MonoBehaviour {
	
	public GameObject _bulletPar;
	
	// Update is called once per frame
	void Update () {
		if(Lives._Lives < 1){
			Destroy(this.gameObject);
		}
		if(PausePlay._Pause == false){
			transform.Translate(5 * Time.deltaTime, -35 * Time.deltaTime ,0);
			
		}
		else if(PausePlay._Pause == true){
			transform.Translate(Vector3.zero);
		}
		
		if(transform.position.y < -30){
			
			Destroy(gameObject);
		}
		
	}
	
	void OnTriggerEnter(Collider _other){
		
		if(_other.gameObject.collider.name == "SpaceShip")
		{
			Destroy(gameObject);
			Lives._Lives--;
			GameObject.Find("SoundManager").GetComponent<SoundManager>().ShootBullet();
			
			Instantiate(_bulletPar, transform.position, transform.rotation);
		}
		
	}
}
