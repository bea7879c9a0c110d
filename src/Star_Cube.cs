/*
 * Drives in-mission objectives from trigger contacts by matching the other object's name. Each
 * name advances one step of missions one to four by toggling popups and props, and most steps
 * spawn a star particle at PositionParticle. Missions that finish here schedule MissionDone by
 * string Invoke, which shows MissionSuccessPanel after a delay. The name checks form four separate
 * if/else chains, but a collider has one name, so at most one branch runs per contact.
 */
using UnityEngine;

public class Star_Cube : MonoBehaviour {
public GameObject Particale_Star;
public GameObject MissionSuccessPanel;

public GameObject PositionParticle;

//Mission One Star CUbes

 public GameObject Mission_one_A_Popup;
 public GameObject Mission_one_B_Popup;
 public GameObject Mission_One_END_heli_Success;


//Mission 2 Stuff

public GameObject C4_Bomb_In_Ground;
public GameObject C4_Bomb_In_Hand;
public GameObject C4_Bomb_In_Building;
public GameObject Buliding_Point;
public GameObject Mission_two_A_Popup;
public GameObject Mission_two_B_Popup;
public GameObject Mission2_CutSceneoBJ;

 //Mission 3 Stuff

 public GameObject[] Maps;
 public GameObject Mission_three_A_Popup;
 public GameObject Mission_three_B_Popup;
 public GameObject Mission_three_C_Popup;




 //Mission 4 Stuff

 public GameObject Mission_Four_A_Popup;
 public GameObject Mission_Four_B_Popup;
 public GameObject Mission_Four_C_Popup;

 public GameObject door;
 public Animator DoorAnim;
 public GameObject MissionFourPointCube;
 public GameObject keycube;


	void Start () {
		
	}
	
	void Update () {
		
	}

	/// <summary>
	/// Names are compared exactly, so renaming a trigger object in the scene disconnects its step.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		//################# MISSION ONE #####################

		if(col.transform.name== "Star-Cube")
		{
			Instantiate(Particale_Star,PositionParticle.transform.position , Quaternion.identity);
			// The touched cube is destroyed so it cannot trigger again.
			Destroy(col.gameObject);
		}

		else if (col.transform.name == "Star-Cube-Girl")
		{
			Mission_one_A_Popup.SetActive(false);
			Mission_one_B_Popup.SetActive(true);

			// Mission one's final step here enables the helicopter object and schedules no
			// MissionDone.
			Mission_One_END_heli_Success.SetActive(true);
			
			Instantiate(Particale_Star,PositionParticle.transform.position , Quaternion.identity);
			Destroy(col.gameObject);
		}

		//################# MISSION TWO #####################


		if(col.transform.name== "Bomb_In_Ground")
		{
			C4_Bomb_In_Ground.SetActive(false);
			C4_Bomb_In_Hand.SetActive(true);
			C4_Bomb_In_Building.SetActive(false);
			Mission_two_B_Popup.SetActive(true);
			Mission_two_A_Popup.SetActive(false);
			Buliding_Point.SetActive(true);
		}
		else if (col.transform.name == "Buliding")
		{
			C4_Bomb_In_Hand.SetActive(false);
			C4_Bomb_In_Building.SetActive(true);

			// Planting the bomb hands off to Mission2_CutScene, which shows the cutscene and
			// finishes the mission 4 seconds later.
			Mission2_CutScene();


		}




		//################# MISSION THREE #####################

		if(col.transform.name== "1_Map")
		{
			// Each map step deactivates Maps at one index and activates the next, walking indices
			// 0 to 3.
			Maps[0].SetActive(false);
			Maps[1].SetActive(true);

			
			
		}
		else if (col.transform.name == "2_Map")
		{
			Instantiate(Particale_Star,PositionParticle.transform.position , Quaternion.identity);
			Maps[1].SetActive(false);
			Mission_three_A_Popup.SetActive(false);
			Mission_three_B_Popup.SetActive(true);
			Maps[2].SetActive(true);


		}
		else if (col.transform.name == "3_Map")
		{
			Instantiate(Particale_Star,PositionParticle.transform.position , Quaternion.identity);
			Maps[2].SetActive(false);
			Maps[3].SetActive(true);
		}
		else if (col.transform.name == "4_Map")
		{ 
			Instantiate(Particale_Star,PositionParticle.transform.position , Quaternion.identity);
			Maps[3].SetActive(false);
			Mission_three_B_Popup.SetActive(false);
			Mission_three_C_Popup.SetActive(true);
			// The 4 second delay leaves popup C visible until MissionDone hides it and shows the
			// success panel.
			Invoke("MissionDone", 4);

			
		}


		//################# MISSION FOUR #####################

		if(col.transform.name== "KeyMissionFour")
		{
			Instantiate(Particale_Star,PositionParticle.transform.position , Quaternion.identity);
			Mission_Four_A_Popup.SetActive(false);
			Mission_Four_B_Popup.SetActive(true);

			keycube.SetActive(false);
			door.SetActive(true);

			
			
		}
		else if (col.transform.name == "DoorMissionFour")
		{
			Instantiate(Particale_Star,PositionParticle.transform.position , Quaternion.identity);
			Mission_Four_B_Popup.SetActive(false);
			Mission_Four_C_Popup.SetActive(true);

			door.SetActive(false);
			MissionFourPointCube.SetActive(true);
			// The Animator is only enabled at this step, so its animation starts when the door
			// trigger is reached.
			DoorAnim.enabled = true;

		}

		else if (col.transform.name == "PointMissionFour")
		{ 
			MissionFourPointCube.SetActive(false);
			Instantiate(Particale_Star,PositionParticle.transform.position , Quaternion.identity);
			// Mission four finishes one second after the point cube is reached.
			Invoke("MissionDone", 1);

			
		}
	}


	//########################## MISSON DONE  ########################

	void MissionDone()
	{
		// Popup C is hidden only when the stored Mission is 3, and other missions just show the
		// success panel.
		if(PlayerPrefs.GetInt("Mission") == 3)
		{
			Mission_three_C_Popup.SetActive(false);
		}
		
		MissionSuccessPanel.SetActive(true);
	}
	
	
	
	//####################### MISSION 2 CUT SCEEN ########################
	
	void Mission2_CutScene()
	{
		Mission2_CutSceneoBJ.SetActive(true);
		Invoke("MissionDone", 4);
	}


}
