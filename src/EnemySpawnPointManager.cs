using UnityEngine;
using System.Collections;

public class EnemySpawnPointManager : MonoBehaviour {

	void Update () {

		if(PausePlay._Pause == false)
		{
			//เช็คคะแนน ตั้งแต่ 0 - 4
			if (Score._Score < 5)
			{
				//ID1
				StartCoroutine(enableScript1());	
			}//ENDIFSCORE1
			


			//เช็คคะแนน ตั้งแต่ 5 - 14
			if(Score._Score >= 5 && Score._Score < 15)	
			{
				//ID2
				StartCoroutine(enableScript2());
			}// ENDIFSCORE2
			


			//เช็คคะแนน ตั้งแต่ 15 - 29
			if (Score._Score >= 15 && Score._Score < 30) 
			{
				//ID3
				StartCoroutine(enableScript3());
				
			}//ENDIFSCORE3




			//เช็คคะแนน ตั้งแต่ 30 - 39
			if (Score._Score >= 30 && Score._Score < 40) 
			{
				//ID4
				StartCoroutine(enableScript4());
			}//ENDIFSCORE4




			//เช็คคะแนน ตั้งแต่ 40 ขึ้นไป
			if (Score._Score >= 40) 
			{
				//ID5
				StartCoroutine(enableScript5());
				
			}//ENDIFSCORE5
			
		}
		
	}//ENDMETHODUPDATE


	IEnumerator enableScript1()
	{
		yield return new WaitForSeconds(1);
		//เรียกใช้ Script1
		GetComponent<spawnEnemy1> ().enabled = true;  
		//ไม่ให้ Script2-5 ทำงาน
		GetComponent<spawnEnemy2> ().enabled = false; 
		GetComponent<spawnEnemy3> ().enabled = false; 
		GetComponent<spawnEnemy4> ().enabled = false; 
		GetComponent<spawnEnemy5> ().enabled = false; 

	}//ENDIENUMERATOR1


	IEnumerator enableScript2()
	{
		yield return new WaitForSeconds(1);
		GetComponent<spawnEnemy1> ().enabled = false; // ไม่ให้ Script1 ทำงาน
		GetComponent<spawnEnemy2> ().enabled = true;  // เรียกใช้ Script2
		GetComponent<spawnEnemy3> ().enabled = false; // ไม่ให้ Script3-5 ทำงาน
		GetComponent<spawnEnemy4> ().enabled = false; 
		GetComponent<spawnEnemy5> ().enabled = false; 

	}//ENDIENUMERATOR2

	IEnumerator enableScript3()
	{
		yield return new WaitForSeconds(1);
		GetComponent<spawnEnemy1> ().enabled = false; // ไม่ให้ Script1-2 ทำงาน
		GetComponent<spawnEnemy2> ().enabled = false;  
		GetComponent<spawnEnemy3> ().enabled = true;  // เรียกใช้ Script3
		GetComponent<spawnEnemy4> ().enabled = false; // ไม่ให้ Script4-5 ทำงาน
		GetComponent<spawnEnemy5> ().enabled = false; 

	}//ENDIENUMERATOR3

	IEnumerator enableScript4()
	{
		yield return new WaitForSeconds(1);
		GetComponent<spawnEnemy1> ().enabled = false; // ไม่ให้ Script1-3 ทำงาน
		GetComponent<spawnEnemy2> ().enabled = false; 
		GetComponent<spawnEnemy3> ().enabled = false; 
		GetComponent<spawnEnemy4> ().enabled = true;  // เรียกใช้ Script4
		GetComponent<spawnEnemy5> ().enabled = false; // ไม่ให้ Script5 ทำงาน
		
	}//ENDIENUMERATOR4
	
	IEnumerator enableScript5()
	{
		yield return new WaitForSeconds(1);
		GetComponent<spawnEnemy1> ().enabled = false; // ไม่ให้ Script1-4 ทำงาน
		GetComponent<spawnEnemy2> ().enabled = false; 
		GetComponent<spawnEnemy3> ().enabled = false; 
		GetComponent<spawnEnemy4> ().enabled = false; 
		GetComponent<spawnEnemy5> ().enabled = true;  // เรียกใช้ Script5
		
	}//ENDIENUMERATOR5


}//END CLASS
