using UnityEngine;

public class PlayPauseParticle : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(PausePlay._Pause == false){
			gameObject.particleSystem.Play();
		}
		
		if(PausePlay._Pause == true){
			gameObject.particleSystem.Pause();
		}
	}
}
