/*
 * Spins the ship around y at 50 degrees per second, stops while it is pressed, and resumes when it
 * is released.
 */
using UnityEngine;

public class RotateShip : MonoBehaviour {
  private bool _Rotate = true;
  private void Update() {
    if (_Rotate) {
      transform.Rotate(0, -50 * Time.deltaTime, 0);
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
