using UnityEngine;

public class QuitAndroid : MonoBehaviour {

	void Start () {
	
	
	
	}//END METHOD START

	void Update () {
	
		if (Application.platform == RuntimePlatform.Android) 
		{
			if (Input.GetKeyUp(KeyCode.Escape)) 
			{

				Application.Quit();

			}
		}
	
	
	}//END METHOD UPDATE
}//END CLASS
