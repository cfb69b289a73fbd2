/*
 * Each click toggles the global pause. The static _Pause flag is read by movers elsewhere. Pausing
 * also disables player control and camera taps, swaps the pause and resume labels, shows the
 * main-menu button and pauses the gameplay music, and resuming reverses all of this.
 */
using UnityEngine;

public class PausePlay : MonoBehaviour {
	public static bool _Pause = false;
  	public PlayerControl _PlayerControl;
  	public camGPControl _camGPControl;
  	public GameObject _PauseText;
  	public GameObject _ResumeText;
	public GameObject _MainMenu;
  void Start() {
    // Static fields survive scene loads, so each new scene resets the flag here; otherwise it
    // could start paused.
    _Pause = false;
  }

  void Update() {
	  

  }

	void OnMouseDown(){

		if (_Pause == false) {
			_Pause = true;
			_PlayerControl.enabled = false;
			_camGPControl.enabled = false;
			_PauseText.SetActive(false);
			_ResumeText.SetActive(true);
			_MainMenu.SetActive(true);
			GameObject.Find("SoundManager").GetComponent<SoundManager>().PauseMSGamePlay();
			
		}
		
		else if (_Pause == true) {
			_Pause = false;
			_PlayerControl.enabled = true;
			_camGPControl.enabled = true;
			_PauseText.SetActive(true);
			_ResumeText.SetActive(false);
			_MainMenu.SetActive(false);
			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayMSGamePlay();

		}
		// The click sound plays on both pause and resume.
		GameObject.Find("SoundManager").GetComponent<SoundManager>().Button();

	}
}
