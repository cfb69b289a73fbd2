/*
 * callGoGo starts a coroutine that stops RotateShip and snaps the ship to a fixed angle. After
 * half a second it plays the ship's animation and move sound, and three seconds later it loads
 * GamePlay.
 */
using UnityEngine;
using System.Collections;

public class SpaceShipGo : MonoBehaviour {
  public RotateShip _RotateShip;
  public GameObject _MoveShipSound;
  private void Update() {

  }
	
	public void callGoGo(){
		StartCoroutine (GoGo ());
	}
  private IEnumerator GoGo() {
    // RotateShip is disabled first so its Update no longer turns the ship away from the angle set
    // here.
    _RotateShip.enabled = false;
    var angle = transform.rotation.eulerAngles;
    angle.x = -5;
    angle.y = -160;
    angle.z = 218;

    transform.rotation = Quaternion.Euler(angle);
    
    yield return new WaitForSeconds(0.5f);
    animation.Play();
    _MoveShipSound.SetActive(true);

    yield return new WaitForSeconds(3);
    Application.LoadLevel("GamePlay");
  }
}
