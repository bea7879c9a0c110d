/*
 * Shows mission result panels: a success panel after a matching trigger contact, and a failure
 * panel some time after a death sound. It also spawns a damage prefab and shows the ADSMessage
 * object.
 */
using UnityEngine;

public class MissionFail : MonoBehaviour
{
    public GameObject MissionPanel;
    public GameObject DeathSound;
    public GameObject RecieveDamge;
    public GameObject MissionSuccessPanel;
    public GameObject ADSMessage;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider Col)
    {
        // Matches exact object names, so only this object named Girl-Mission1 touching the
        // collider named uh60-off counts. Each such entry schedules another success call 3 seconds
        // later.
        if (Col.transform.name == "uh60-off" && transform.name == "Girl-Mission1")
        {
            Invoke("MissionFirstSuccess", 3);
        }

    }

    void MissionFirstSuccess()
    {
        MissionSuccessPanel.SetActive(true);

        Debug.Log("insert 成功");
        Constant.instance.openNative();
        Constant.instance.openIconNative();
    }


    public void OnRecieveDamge()
    {
        Instantiate(RecieveDamge, transform.position, Quaternion.identity);
    }

    public void MissionfAIL()
    {
        Instantiate(DeathSound, transform.position, Quaternion.identity);

        Invoke("ShowMissionPanel", 3);
    }


    void ShowMissionPanel()
    {
        MissionPanel.SetActive(true);

        Debug.Log("insert 失败");
        Constant.instance.openNative();
        Constant.instance.openIconNative();
    }

    public void GetADSMessage()
    {
        ADSMessage.SetActive(true);
    }
}
