using UnityEngine;

public class ButtonSound : MonoBehaviour {
  public AudioClip _buttonSound;

  // Update is called once per frame
  private void Update() {

  }

  public void buttonSound() {
    audio.PlayOneShot(_buttonSound);
  }
}
