/*
 * Both buttons only hide MainFreeGun, and claiming the free gun does nothing else here.
 */
using UnityEngine;

public class FreeGun : MonoBehaviour
{

    public GameObject MainFreeGun;

    void Start()
    {

    }

    public void GetFreeGun()
    {
        MainFreeGun.SetActive(false);
    }

    public void BtnBack()
    {
        MainFreeGun.SetActive(false);
    }

    void Update()
    {

    }
}
