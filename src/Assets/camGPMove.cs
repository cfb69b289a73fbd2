/*
 * Eases this camera toward one of two anchor transforms, chosen each frame by the static
 * camGPControl._changeView. It blends position, rotation and the main camera's near clip plane at
 * rate _smooth.
 */
using UnityEngine;

public class camGPMove : MonoBehaviour {
  private Vector3 _newPos;
  private Quaternion _newRotation;
  private float _newNearClipPlane;
  public Transform _CamAbove;
  public Transform _Cam3rd;
  public float _smooth = 2; 
  // Use this for initialization

  void Start() {

    _newPos = transform.position;
    _newRotation = transform.rotation;

  }
  private void Update() {
    float _CamAboveClipPlane = 35;
    float _Cam3rdClipPlane = 2;

    if (camGPControl._changeView == false) {

      _newPos = _CamAbove.transform.position;
      _newRotation = _CamAbove.transform.rotation;
      _newNearClipPlane = _CamAboveClipPlane;
    }
    else if (camGPControl._changeView == true) {
      _newPos = _Cam3rd.transform.position;
      _newRotation = _Cam3rd.transform.rotation;
      _newNearClipPlane = _Cam3rdClipPlane;
    }

    // Lerping by deltaTime times _smooth covers a fixed fraction of the remaining gap each frame.
    // With _smooth 2 and 0.02 s frames, that is 4%, so the motion slows as it arrives.
    transform.position = Vector3.Lerp(transform.position, _newPos, Time.deltaTime * _smooth);
    transform.rotation = Quaternion.Slerp(transform.rotation, _newRotation, Time.deltaTime * _smooth);
    Camera.main.nearClipPlane = Mathf.Lerp(Camera.main.nearClipPlane, _newNearClipPlane, Time.deltaTime * _smooth);
  }
}
