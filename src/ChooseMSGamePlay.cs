/*
 * Picks one of three music objects at random on start and every frame keeps only that one active;
 * other scripts change track by writing the static index.
 */
using UnityEngine;

public class ChooseMSGamePlay : MonoBehaviour {

	public static int _chooseMS;


	public GameObject _MS1;
	public GameObject _MS2;
	public GameObject _MS3;


	void Start () {
	
		// Integer max is exclusive, so this gives 1 to 3.
		_chooseMS = Random.Range (1, 4);

	}//ENDMETHODSTART

	void Update () {

		switch(_chooseMS)
		{
		case 1:
			_MS1.SetActive(true);
			_MS2.SetActive(false);
			_MS3.SetActive(false);
		break;

		case 2:
			_MS1.SetActive(false);
			_MS2.SetActive(true);
			_MS3.SetActive(false);
			break;
		case 3:
			_MS1.SetActive(false);
			_MS2.SetActive(false);
			_MS3.SetActive(true);
			break;
	
		}//ENDSWITCH

	}//ENDMETHODUPDATE

}//ENDCLASS
