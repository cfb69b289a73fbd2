/*
 * Fires _BulletPrefab from this object's position while a stationary touch lies on _GunBt's GUI
 * texture and the game is unpaused.
 */
using UnityEngine;
using System.Collections;

public class Gun : MonoBehaviour {
  public GameObject _BulletPrefab;
  private bool _Reload = false;
  public GameObject _GunBt;
  void Update() {

    for (int x = 0; x < Input.touchCount; x++) {
      if (Input.GetTouch(x).phase == TouchPhase.Stationary) {
        if (_GunBt.guiTexture.HitTest(Input.GetTouch(x).position) && PausePlay._Pause == false && _Reload == false) {
          StartCoroutine(Fire());
        }
      }
    }
  }

  private IEnumerator Fire() {
    // _Reload blocks further shots for 0.2 seconds, capping fire at about five bullets per second
    // however many touches hit.
    _Reload = true;
    Instantiate(_BulletPrefab, transform.position, Quaternion.identity);
    yield return new WaitForSeconds(.2f);
    _Reload = false;
  }
}
