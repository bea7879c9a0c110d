/*
 * Rewards a finished level and moves the saved mission forward, then offers two exits that destroy
 * the Player-tagged object before loading a scene. When enabled it removes the Inven-tagged object
 * and adds 500 to Money. Only when QucikBtn is 0 does it copy Mission into DoneMission and derive
 * the next Mission. The main menu's quick play sets QucikBtn to 1, so quick-play wins pay money
 * but leave mission progress unchanged.
 */
using UnityEngine;

public class Game_Succssess_Manger : MonoBehaviour
{
    void OnEnable()
    {
        // An object tagged Inven must exist when this is enabled; FindWithTag returns null
        // otherwise, and the next line throws before Money is credited.
        GameObject Inven = GameObject.FindWithTag("Inven");
        Destroy(Inven.gameObject);

        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 500);

        if (PlayerPrefs.GetInt("QucikBtn") == 0)
        {
            if (PlayerPrefs.GetInt("Mission") == 1)
            {
                PlayerPrefs.SetInt("DoneMission", 1);
            }
            else if (PlayerPrefs.GetInt("Mission") == 2)
            {
                PlayerPrefs.SetInt("DoneMission", 2);
            }
            else if (PlayerPrefs.GetInt("Mission") == 3)
            {
                PlayerPrefs.SetInt("DoneMission", 3);
            }
            else if (PlayerPrefs.GetInt("Mission") == 4)
            {
                PlayerPrefs.SetInt("DoneMission", 4);
            }
            else if (PlayerPrefs.GetInt("Mission") == 5)
            {
                PlayerPrefs.SetInt("DoneMission", 5);
            }
            else if (PlayerPrefs.GetInt("Mission") == 6)
            {
                PlayerPrefs.SetInt("DoneMission", 6);
            }
            else if (PlayerPrefs.GetInt("Mission") == 7)
            {
                PlayerPrefs.SetInt("DoneMission", 7);
            }
            else if (PlayerPrefs.GetInt("Mission") == 8)
            {
                PlayerPrefs.SetInt("DoneMission", 8);
            }
            else if (PlayerPrefs.GetInt("Mission") == 9)
            {
                PlayerPrefs.SetInt("DoneMission", 9);
            }
            else if (PlayerPrefs.GetInt("Mission") == 10)
            {
                PlayerPrefs.SetInt("DoneMission", 10);
            }




            // Reads back the value just written: Mission 3 gives DoneMission 3, then Mission 4.
            // DoneMission 5 keeps Mission at 5, and for 6 through 10 Mission is left unchanged. A
            // Mission outside 1 to 10 leaves the earlier saved DoneMission in place, and that
            // older value drives this step.
            if (PlayerPrefs.GetInt("DoneMission") == 1)
            {
                PlayerPrefs.SetInt("Mission", 2);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 2)
            {
                PlayerPrefs.SetInt("Mission", 3);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 3)
            {
                PlayerPrefs.SetInt("Mission", 4);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 4)
            {
                PlayerPrefs.SetInt("Mission", 5);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 5)
            {
                PlayerPrefs.SetInt("Mission", 5);
            }


        }
    }
    public void menu()
    {
        GameObject Player = GameObject.FindWithTag("Player");
        Destroy(Player.gameObject);
        Application.LoadLevel("Layout");

        Debug.Log("banner 返回菜单");
        Constant.instance.openNative();
        Constant.instance.openIconNative();


    }
    public void Next()
    {
        GameObject Player = GameObject.FindWithTag("Player");
        Destroy(Player.gameObject);
        // Clears the quick-play flag so the next success screen records mission progress again.
        PlayerPrefs.SetInt("QucikBtn", 0);
        Application.LoadLevel("1");

        Constant.instance.openNative();
        Constant.instance.openIconNative();
    }

}
