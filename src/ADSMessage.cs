/*
 * Panel buttons: OK stores the ADSMessage flag as 1 and hides the panel, while Back hides it and
 * shows ObjGameOver.
 */
using UnityEngine;

public class ADSMessage : MonoBehaviour
{

    public GameObject ObjGameOver;

    void Start()
    {

    }

    public void BtnOk()
    {
        PlayerPrefs.SetInt("ADSMessage", 1);
        gameObject.SetActive(false);
    }

    public void BtnBack()
    {
        gameObject.SetActive(false);
        ObjGameOver.SetActive(true);
    }

    void Update()
    {

    }
}
