/*
 * Holds the gameplay and game-over music objects, toggling their active state to start and stop
 * each track, and plays one-shot effects through the attached audio source. Other scripts reach it
 * by finding the SoundManager object by name.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {


	public static bool _Over = false;

	public GameObject _MSGamePlay;
	public GameObject _MSGameOver;
	public AudioClip _ShootBullet;
	public AudioClip _Explosion;
	public AudioClip _Button;
	
	void Start () 
	{
		_MSGamePlay.SetActive (true);
		_MSGameOver.SetActive (false);
	}//ENDMETHODSTART
	

	
	void Update () 
	{


	}//ENDMETHODUpdate
	
	//เปิดเพลงประกอบเกม
	public void PlayMSGamePlay ()
	{
		_MSGamePlay.SetActive (true);
	}//ENDMETHOD

	public void PauseMSGamePlay ()
	{
		_MSGamePlay.SetActive (false);
	}//ENDMETHODหยุดเพลงประกอบเกม

	
	
	
	//เปิดเพลงประกอบเกม
	public void PlayMSGameOver ()
	{
		_MSGameOver.SetActive (true);
	}//ENDMETHOD
	
	public void PauseMSGameOver ()
	{
		_MSGameOver.SetActive (false);
	}//ENDMETHODหยุดเพลงประกอบเกม

	public void ShootBullet ()
	{
		// PlayOneShot layers clips, so rapid shots or explosions overlap instead of cutting each
		// other off.
		audio.PlayOneShot (_ShootBullet);
	}//END METHOD Shoot Bullet audio
	
	public void Explosion ()
	{
		audio.PlayOneShot (_Explosion);
	}//END METHOD Explosioin Audio


	public void Button ()
	{
		audio.PlayOneShot (_Button);
	}

}//END CLASS
