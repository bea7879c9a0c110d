/*
 * The static constructor creates a persistent SaveTime object on first use of the type and stores
 * its IntoAllAD component in instance. GetSomeMoneyObj only logs 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class IntoAllAD : MonoBehaviour
{

    public static IntoAllAD instance;
    private float TimeNum = 0;

    static IntoAllAD()
    {
        GameObject saveTimeObj = new GameObject("SaveTime");
        DontDestroyOnLoad(saveTimeObj);
        instance = saveTimeObj.AddComponent<IntoAllAD>();
    }

    public void GetSomeMoneyObj()
    {
        Debug.Log(0);
    }
    void Start()
    {

    }

    void Update()
    {

    }
}
