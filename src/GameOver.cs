using UnityEngine;

/// <summary>
/// Each frame, once the shared lives count drops below one, hides the ship and gameplay controls,
/// moves the explosion object to the ship's last position, shows the end-of-game menu and swaps
/// gameplay music for game-over music.
/// </summary>
public class GameOver : MonoBehaviour {

	public GameObject _spaceShip;
	public GameObject _spaceShipExplosion;
	public GameObject _enemySpawnPoint;
	public GameObject _GunBt;
	public GameObject _PauseBt;
	public GameObject _MainMenu;
	public GameObject _PlayAgain;
	public GameObject _GameOver;
	public GameObject _HighScore;

	void Update () {
	
		if (Lives._Lives < 1) 
		{
			_spaceShip.SetActive(false);
			// The position is read after the ship is deactivated, and its transform still holds
			// where it last was.
			_spaceShipExplosion.transform.position = _spaceShip.transform.position;
			_spaceShipExplosion.layer = 9;

			_enemySpawnPoint.SetActive(false);
			_GunBt.SetActive(false);
			_PauseBt.SetActive(false);
			_MainMenu.SetActive(true);
			_PlayAgain.SetActive(true);
			_GameOver.SetActive(true);
			_HighScore.SetActive(true);


			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().PauseMSGamePlay ();
			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().PlayMSGameOver ();


		}//ENDIFLIFE
	}//ENDMETHODUPDATE

}//ENDCLASS
