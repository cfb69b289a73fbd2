using UnityEngine;

public class SpaceRockChild : MonoBehaviour {

	private int _RX;
	private int _RY;
	private int _RZ;

	void Start () 
	{
		_RX = Random.Range (50, 100);
		_RY = Random.Range (50, 100);
		_RZ = Random.Range (50, 100);
	}//END METHOD START

	void Update () 
	{
		//Space rock การหมุนของวัตถุ
		if(PausePlay._Pause == false)
		{
			transform.Rotate (_RX*Time.deltaTime,_RY*Time.deltaTime,_RZ*Time.deltaTime);
		}
		
		else if (PausePlay._Pause == true)
		{
			transform.Rotate (0,0,0);
		}//End Ifelse กรณี Play
		
	}//END METHOD UPDATE
	
}//END CLASS
