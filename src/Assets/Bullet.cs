/*
 * Moves a fired bullet upward each unpaused frame and plays the shoot sound through the scene
 * object named SoundManager. It removes the bullet past a height limit that depends on the shared
 * camGPControl view flag, and spawns _bulletPar where it hits an object tagged Enemy.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
  public GameObject _bulletPar;
  private float _BulletSpeed = 35;
  private void Start() {
    GameObject.Find("SoundManager").GetComponent<SoundManager>().ShootBullet();
  }

  private void Update() {
    if (PausePlay._Pause == false) {
      transform.Translate(Vector3.up * Time.deltaTime * _BulletSpeed);

      // The limit is y 30 when _changeView is false and 40 when it is true.
      if (camGPControl._changeView == false) {
        if (transform.position.y > 30) {
          Destroy(gameObject);
        }
      } else if (camGPControl._changeView == true) {
        if (transform.position.y > 40) {
          Destroy(gameObject);
        }
      }
    }
    else if (PausePlay._Pause == true) {
      transform.Translate(Vector3.zero);
    }
  }

  private void OnTriggerEnter(Collider _other) {
    if (_other.gameObject.collider.tag == "Enemy") {
      Destroy(gameObject);
      // This still uses this transform, because Destroy only takes effect at the end of the frame.
      Instantiate(_bulletPar, transform.position, transform.rotation);
    }
  }
}
