/*
 * Steers the player ship from device tilt and clamps it to the play area. It banks the ship around
 * its y axis toward the tilt and pins its depth at a fixed value.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {
  private float _Speed = 70;
  private float _smooth = 2;
  private float _tiltAngle = 50;
  /// <summary>
  /// This offset is added to the tilt on y, so the ship holds still vertically when acceleration.y
  /// is about -0.4.
  /// </summary>
  private float _AccAngle = .4f;

  private void Update() {
    transform.Translate(Input.acceleration.x * _Speed * Time.deltaTime, (Input.acceleration.y + _AccAngle) * _Speed * Time.deltaTime, 0);

    Vector3 pos = transform.position;
    pos.x = Mathf.Clamp(pos.x, -27, 27);
    pos.y = Mathf.Clamp(pos.y, -20, 8);
    transform.position = pos;

    float x = Input.acceleration.x * _tiltAngle;
    Quaternion rot = Quaternion.Euler(0, x, 0);
    transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * _smooth);


    Vector3 _pos = transform.position;
    // Depth is fixed at z 30 after the move and the clamp.
    _pos.z = 30;
    transform.position = _pos;

  }
}
