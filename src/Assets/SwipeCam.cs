/*
 * Adds touch-drag movement into pitch and yaw totals and applies them as this object's absolute
 * rotation.
 */
using UnityEngine;

public class SwipeCam : MonoBehaviour {
  private float _rotateY;
  private float _rotateX;
  private float _rotateSpeed = 10;

  private void Update() {

    for (int x = 0; x < Input.touchCount; x++) {
      if (Input.GetTouch(x).phase == TouchPhase.Moved) {

        // The deltas always come from touch 0, whichever touch index moved, and are applied once
        // for each moved touch.
        _rotateX -= Input.GetTouch(0).deltaPosition.x * _rotateSpeed * Time.deltaTime;
        _rotateY += Input.GetTouch(0).deltaPosition.y * _rotateSpeed * Time.deltaTime;

        transform.eulerAngles = new Vector3(_rotateY, _rotateX, 0);
      }
    }
  }
}
