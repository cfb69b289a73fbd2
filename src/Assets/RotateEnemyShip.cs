/*
 * Spins the object around x and y at 50 degrees per second, stops while it is pressed, and resumes
 * when it is released.
 */
using UnityEngine;

public class RotateEnemyShip : MonoBehaviour {
  private bool _Rotate = true;
  
  // Update is called once per frame
  private void Update() {
    if (_Rotate) {
      transform.Rotate(-50 * Time.deltaTime, -50 * Time.deltaTime, 0);
    } else {
      transform.Rotate(0, 0, 0);
    }
  }
  private void OnMouseDown() {
    _Rotate = false;
  }

  private void OnMouseUp() {
    _Rotate = true;
  }
}
