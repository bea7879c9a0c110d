/*
 * Mission-select screen that turns a finished mission into a stored star rating and lets the
 * player start only unlocked missions. Each time the panel is enabled it compares the shared
 * DoneMission and ZombieCount preferences against each mission, writes a one-time rating key, then
 * lights the matching star objects. The mission buttons check DoneMission, write the chosen
 * Mission number and load scene 1. Locked choices instead flash the ClearPreviousMission message
 * for two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionSelectionPanel : MonoBehaviour {


	/// <summary>
	/// Each star array is indexed 0 to 2, so every one needs at least three elements, and index 2
	/// is only lit for a three-star rating.
	/// </summary>
	public GameObject[] MissionOneStars;
	public GameObject[] MissionTwoStars;
	public GameObject[] MissionThreeStars;
	public GameObject[] MissionFourStars;
	public GameObject[] MissionFiveStars;
	public GameObject[] MissionSixStars;
	public GameObject[] MissionSevenStars;
	public GameObject[] MissionEightStars;
	public GameObject[] MissionNineStars;
	public GameObject[] MissionTenStars;

	/// <summary>
	/// This is shown briefly when a locked mission is picked and hidden again by
	/// ClearPreviousMissionInvoke.
	/// </summary>
	public GameObject ClearPreviousMission;

	/// <summary>
	/// Rating keys use 0 for unrated (the PlayerPrefs default for a missing key), 1 for three stars
	/// and 2 for two stars. A key is only written while it is still 0, so the first rating earned
	/// sticks even if a later run does better. Stars are only switched on here, never off, so they
	/// rely on starting inactive.
	/// </summary>
	void OnEnable()
	{

		//---------------MISSION-ONE------

		if(PlayerPrefs.GetInt("MissionOneThreeStars") == 0)
		{
			// Only the mission equal to DoneMission can be rated on a given enable, because
			// DoneMission holds a single number. For mission one, DoneMission 1 with ZombieCount 2
			// or more stores 1 (three stars), while DoneMission 1 with ZombieCount 0 or 1 stores 2
			// (two stars).
			if( PlayerPrefs.GetInt("DoneMission") == 1 && PlayerPrefs.GetInt("ZombieCount") >= 2) 
			{
				// The three-star test comes first, so the else-if stores two stars only when the
				// zombie threshold is missed.
				PlayerPrefs.SetInt("MissionOneThreeStars",1);
			}
			
			else if( PlayerPrefs.GetInt("DoneMission") == 1)
			{
				PlayerPrefs.SetInt("MissionOneThreeStars",2);
			}
		
		}

		// The rating is read again after the write above, so a rating set during this enable is
		// displayed at once.
		if(PlayerPrefs.GetInt("MissionOneThreeStars") == 1)
		{
			MissionOneStars[0].SetActive(true);
			MissionOneStars[1].SetActive(true);
			MissionOneStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionOneThreeStars") == 2)
		{
			MissionOneStars[0].SetActive(true);
			MissionOneStars[1].SetActive(true);

		}



		//---------------MISSION-TWO------

		if(PlayerPrefs.GetInt("MissionTwoThreeStars") == 0)
		{
			// Mission two needs a ZombieCount of at least 3 for three stars.
			if( PlayerPrefs.GetInt("DoneMission") == 2 && PlayerPrefs.GetInt("ZombieCount") >= 3) 
			{
				PlayerPrefs.SetInt("MissionTwoThreeStars",1);
			}
			else if( PlayerPrefs.GetInt("DoneMission") == 2)
			{
				PlayerPrefs.SetInt("MissionTwoThreeStars",2);
			}
		
		}

		// Values other than 1 or 2 light no stars.
		if(PlayerPrefs.GetInt("MissionTwoThreeStars") == 1)
		{
			MissionTwoStars[0].SetActive(true);
			MissionTwoStars[1].SetActive(true);
			MissionTwoStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionTwoThreeStars") == 2)
		{
			MissionTwoStars[0].SetActive(true);
			MissionTwoStars[1].SetActive(true);

		}

		//---------------MISSION-THREE------

		if(PlayerPrefs.GetInt("MissionThreeThreeStars") == 0)
		{
			// Mission three needs a ZombieCount of at least 4 for three stars.
			if( PlayerPrefs.GetInt("DoneMission") == 3 && PlayerPrefs.GetInt("ZombieCount") >= 4) 
			{
				PlayerPrefs.SetInt("MissionThreeThreeStars",1);
			}
			
			else if( PlayerPrefs.GetInt("DoneMission") == 3)
			{
				PlayerPrefs.SetInt("MissionThreeThreeStars",2);
			}
			
		
		}

		if(PlayerPrefs.GetInt("MissionThreeThreeStars") == 1)
		{
			MissionThreeStars[0].SetActive(true);
			MissionThreeStars[1].SetActive(true);
			MissionThreeStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionThreeThreeStars") == 2)
		{
			MissionThreeStars[0].SetActive(true);
			MissionThreeStars[1].SetActive(true);

		}


		//---------------MISSION-FOUR------

		if(PlayerPrefs.GetInt("MissionFourThreeStars") == 0)
		{
			// Mission four needs at least 7. For example, DoneMission 4 with ZombieCount 5 stores
			// 2 and lights only stars 0 and 1.
			if( PlayerPrefs.GetInt("DoneMission") == 4 && PlayerPrefs.GetInt("ZombieCount") >= 7) 
			{
				PlayerPrefs.SetInt("MissionFourThreeStars",1);
			}
			
			else if( PlayerPrefs.GetInt("DoneMission") == 4)
			{
				PlayerPrefs.SetInt("MissionFourThreeStars",2);
			}
			
		
		}

		if(PlayerPrefs.GetInt("MissionFourThreeStars") == 1)
		{
			MissionFourStars[0].SetActive(true);
			MissionFourStars[1].SetActive(true);
			MissionFourStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionFourThreeStars") == 2)
		{
			MissionFourStars[0].SetActive(true);
			MissionFourStars[1].SetActive(true);

		}

		//---------------MISSION-FIVE------

		if(PlayerPrefs.GetInt("MissionFiveThreeStars") == 0)
		{
			// Mission five has the highest threshold, 20 zombies.
			if( PlayerPrefs.GetInt("DoneMission") == 5 && PlayerPrefs.GetInt("ZombieCount") >= 20) 
			{
				PlayerPrefs.SetInt("MissionFiveThreeStars",1);
			}
			
			else if( PlayerPrefs.GetInt("DoneMission") == 5)
			{
				PlayerPrefs.SetInt("MissionFiveThreeStars",2);
			}
			
		
		}

		if(PlayerPrefs.GetInt("MissionFiveThreeStars") == 1)
		{
			MissionFiveStars[0].SetActive(true);
			MissionFiveStars[1].SetActive(true);
			MissionFiveStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionFiveThreeStars") == 2)
		{
			MissionFiveStars[0].SetActive(true);
			MissionFiveStars[1].SetActive(true);

		}

		//---------------MISSION-SIX------

		if(PlayerPrefs.GetInt("MissionSixThreeStars") == 0)
		{
			// Missions six to ten all use a threshold of 2.
			if( PlayerPrefs.GetInt("DoneMission") == 6 && PlayerPrefs.GetInt("ZombieCount") >= 2) 
			{
				PlayerPrefs.SetInt("MissionSixThreeStars",1);
			}
			
			else if( PlayerPrefs.GetInt("DoneMission") == 6)
			{
				PlayerPrefs.SetInt("MissionSixThreeStars",2);
			}
			
		
		}

		if(PlayerPrefs.GetInt("MissionSixThreeStars") == 1)
		{
			MissionSixStars[0].SetActive(true);
			MissionSixStars[1].SetActive(true);
			MissionSixStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionSixThreeStars") == 2)
		{
			MissionSixStars[0].SetActive(true);
			MissionSixStars[1].SetActive(true);

		}

		//---------------MISSION-SEVEN------

		if(PlayerPrefs.GetInt("MissionSevenThreeStars") == 0)
		{
			if( PlayerPrefs.GetInt("DoneMission") == 7 && PlayerPrefs.GetInt("ZombieCount") >= 2) 
			{
				PlayerPrefs.SetInt("MissionSevenThreeStars",1);
			}
			
			else if( PlayerPrefs.GetInt("DoneMission") == 7)
			{
				PlayerPrefs.SetInt("MissionSevenThreeStars",2);
			}
			
		
		}

		if(PlayerPrefs.GetInt("MissionSevenThreeStars") == 1)
		{
			MissionSevenStars[0].SetActive(true);
			MissionSevenStars[1].SetActive(true);
			MissionSevenStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionSevenThreeStars") == 2)
		{
			MissionSevenStars[0].SetActive(true);
			MissionSevenStars[1].SetActive(true);

		}

		//---------------MISSION-EIGHT------

		if(PlayerPrefs.GetInt("MissionEightThreeStars") == 0)
		{
			if( PlayerPrefs.GetInt("DoneMission") == 8 && PlayerPrefs.GetInt("ZombieCount") >= 2) 
			{
				PlayerPrefs.SetInt("MissionEightThreeStars",1);
			}
			
			else if( PlayerPrefs.GetInt("DoneMission") == 8)
			{
				PlayerPrefs.SetInt("MissionEightThreeStars",2);
			}
			
		
		}

		if(PlayerPrefs.GetInt("MissionEightThreeStars") == 1)
		{
			MissionEightStars[0].SetActive(true);
			MissionEightStars[1].SetActive(true);
			MissionEightStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionEightThreeStars") == 2)
		{
			MissionEightStars[0].SetActive(true);
			MissionEightStars[1].SetActive(true);

		}

		//---------------MISSION-NINE------

		if(PlayerPrefs.GetInt("MissionNineThreeStars") == 0)
		{
			if( PlayerPrefs.GetInt("DoneMission") == 9 && PlayerPrefs.GetInt("ZombieCount") >= 2) 
			{
				PlayerPrefs.SetInt("MissionNineThreeStars",1);
			}
			
			else if( PlayerPrefs.GetInt("DoneMission") == 9)
			{
				PlayerPrefs.SetInt("MissionNineThreeStars",2);
			}
			
		
		}

		if(PlayerPrefs.GetInt("MissionNineThreeStars") == 1)
		{
			MissionNineStars[0].SetActive(true);
			MissionNineStars[1].SetActive(true);
			MissionNineStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionNineThreeStars") == 2)
		{
			MissionNineStars[0].SetActive(true);
			MissionNineStars[1].SetActive(true);

		}


		//---------------MISSION-TEN------

		if(PlayerPrefs.GetInt("MissionTenThreeStars") == 0)
		{
			if( PlayerPrefs.GetInt("DoneMission") == 10 && PlayerPrefs.GetInt("ZombieCount") >= 2) 
			{
				PlayerPrefs.SetInt("MissionTenThreeStars",1);
			}
			
			else if( PlayerPrefs.GetInt("DoneMission") == 10)
			{
				PlayerPrefs.SetInt("MissionTenThreeStars",2);
			}
			
		
		}

		if(PlayerPrefs.GetInt("MissionTenThreeStars") == 1)
		{
			MissionTenStars[0].SetActive(true);
			MissionTenStars[1].SetActive(true);
			MissionTenStars[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MissionTenThreeStars") == 2)
		{
			MissionTenStars[0].SetActive(true);
			MissionTenStars[1].SetActive(true);

		}

	}


	void Update () {
		
	}

    //########################## MISSION 1 ###########################

    public void MissionOne(){
    	// Mission one has no unlock check. The Mission key is written before scene 1 loads, and
    	// Star_Cube.MissionDone later reads it.
    	PlayerPrefs.SetInt("Mission",1);
    	Application.LoadLevel("1");
    	Debug.Log("banner 开始游戏");
    	// These calls go through Constant.instance, so a Constant component must have set that
    	// reference beforehand.
    	Constant.instance.openNative();
    	Constant.instance.openIconNative();
    }

    //########################## MISSION 2 ###########################

    public void MissionTwo(){
    	// A mission unlocks once DoneMission reaches the previous mission's number. For example,
    	// DoneMission 1 opens mission two, and DoneMission 4 opens missions two through five.
    	if(PlayerPrefs.GetInt("DoneMission") >= 1 ){
    	PlayerPrefs.SetInt("Mission",2);
    	Application.LoadLevel("1");
    	Debug.Log("banner 开始游戏");
    	Constant.instance.openNative();
    	Constant.instance.openIconNative();
    	}
    	else{
    		// On the locked path the message is shown now and hidden two seconds later.
    		ClearPreviousMission.SetActive(true);
    		// Invoke looks the method up by its string name, so renaming
    		// ClearPreviousMissionInvoke without updating this string leaves the message showing.
    		Invoke("ClearPreviousMissionInvoke",2);
    	}
    }

    /// <summary>
    /// This is called only through Invoke, two seconds after a locked choice. Repeated taps queue
    /// several calls, and each one just hides the object again.
    /// </summary>
    void ClearPreviousMissionInvoke(){
    ClearPreviousMission.SetActive(false);
    }

    //########################## MISSION 3 ###########################

    public void MissionThree(){
    	if(PlayerPrefs.GetInt("DoneMission") >= 2 ){
   	 	PlayerPrefs.SetInt("Mission",3);
   	 	Application.LoadLevel("1");
   	 	Debug.Log("banner 开始游戏");
   	 	Constant.instance.openNative();
   	 	Constant.instance.openIconNative();
    	}
    	else{

    		ClearPreviousMission.SetActive(true);
    		Invoke("ClearPreviousMissionInvoke",2);
    	}
    }

    //########################## MISSION 4 ###########################

    public void MissionFour()
    {
    	// Mission four needs a DoneMission of at least 3.
    	if(PlayerPrefs.GetInt("DoneMission") >= 3){
    	PlayerPrefs.SetInt("Mission",4);
    	Application.LoadLevel("1");
    	Debug.Log("banner 开始游戏");
    	Constant.instance.openNative();
    	Constant.instance.openIconNative();
    		}
    	else{
    		ClearPreviousMission.SetActive(true);
    		Invoke("ClearPreviousMissionInvoke",2);
    	}
    }

    //########################## MISSION 5 ###########################

    public void MissionFive()
    {
    	// Mission five needs a DoneMission of at least 4.
    	if(PlayerPrefs.GetInt("DoneMission") >= 4){
    	PlayerPrefs.SetInt("Mission",5);
    	Application.LoadLevel("1");
    	Debug.Log("banner 开始游戏");
    	Constant.instance.openNative();
    	Constant.instance.openIconNative();
    	}
    	else{
    		ClearPreviousMission.SetActive(true);
    		Invoke("ClearPreviousMissionInvoke",2);
    	}
    }

    //########################## MISSION 6 ###########################

    public void MissionSix()
    {
    	// Missions six to ten have no unlock check and always show the locked message without
    	// loading anything.
    	ClearPreviousMission.SetActive(true);
    	Invoke("ClearPreviousMissionInvoke",2);
    }

    //########################## MISSION 7 ###########################

    public void MissionSeven()
    {
    	ClearPreviousMission.SetActive(true);
    	Invoke("ClearPreviousMissionInvoke",2);
    }

    //########################## MISSION 8 ###########################

    public void MissionEight()
    {
    	ClearPreviousMission.SetActive(true);
    	Invoke("ClearPreviousMissionInvoke",2);
    }

    //########################## MISSION 9 ###########################

    public void MissionNine()
    {
    	ClearPreviousMission.SetActive(true);
    	Invoke("ClearPreviousMissionInvoke",2);
    }

    //########################## MISSION 10 ###########################

    public void MissionTen()
    {
    	ClearPreviousMission.SetActive(true);
    	Invoke("ClearPreviousMissionInvoke",2);
    }

}
