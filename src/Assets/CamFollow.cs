/*
 * Each frame eases this object's rotation toward _SwipeObj's rotation by a fraction Time.deltaTime
 * * _smooth of the gap.
 */
using UnityEngine;

public class CamFollow : MonoBehaviour {
  private Quaternion _newRotation;
  public Transform _SwipeObj;
  public float _smooth = 2; 


  private void Update() {

    _newRotation = _SwipeObj.transform.rotation; 
    transform.rotation = Quaternion.Slerp(transform.rotation, _newRotation, Time.deltaTime * _smooth);
  }
}
