/*
 * Runs a gun shop screen that keeps its state in PlayerPrefs under three keys: "Money" (balance),
 * "Gun" (how many guns are owned, bought strictly in order) and "UseGun" (the chosen gun, 0 to 7).
 * Each gun n has a BuyN, PurchaseNYes, CancelPurchaseNNo and UseNGun method. BuyN checks the
 * balance and opens a confirm popup, PurchaseNYes charges 500 × n and raises the count, and
 * UseNGun stores the choice and leaves for MissionPanel. Start and Update read "Gun" back to show
 * Use buttons and hide price panels for every owned gun.
 */
using UnityEngine;
using UnityEngine.UI;

public class store : MonoBehaviour {
    /// <summary>
    /// MissionPanel is shown whenever a gun is chosen, at the same moment this store's own
    /// GameObject is switched off.
    /// </summary>
    public GameObject MissionPanel, ADObj;
    /// <summary>
    /// Slot i belongs to gun i + 1, so owning k guns turns on slots 0 to k − 1; the Gun 7 branches
    /// index slot 6, so the array needs at least seven entries.
    /// </summary>
    public GameObject[] UseButtonGuns;
    /// <summary>
    /// Indexed like UseButtonGuns; a slot is hidden once its gun is owned, so the owned Use button
    /// takes the place of the price panel.
    /// </summary>
    public GameObject[] DiscriptionAndPrice;
    public GameObject InsufficientBalancePopup;
    /// <summary>
    /// Each AreYouSure popup is opened by its BuyN method and closed either by a successful
    /// PurchaseNYes or by CancelPurchaseNNo.
    /// </summary>
    public GameObject AreYouSureOne;
    public GameObject AreYouSureTwo;
    public GameObject AreYouSureThree;
    public GameObject AreYouSureFour;
    public GameObject AreYouSureFive;
    public GameObject AreYouSureSix;
    public GameObject AreYouSureSeven;
    public Text Money;
    /// <summary>
    /// ParticleBuy is spawned after each successful purchase, and SequencePanel is shown for two
    /// seconds when a purchase is tried out of order.
    /// </summary>
    public GameObject ParticleBuy,SequencePanel;
    /// <summary>
    /// Selects gun 0, which has no purchase step and no slot in UseButtonGuns.
    /// </summary>
    public void BuyUseFirst()
    {
        MissionPanel.SetActive(true);

        // Disabling this GameObject stops Update, and Unity runs Start only once per component, so
        // a later return to this screen relies on Update alone to refresh the buttons.
        this.gameObject.SetActive(false);

        PlayerPrefs.SetInt("UseGun",0);
    }
    /// <summary>
    /// Applies the same owned-gun display as Update, so the screen is already correct before the
    /// first Update runs.
    /// </summary>
    void Start ()
    {
        // A missing "Gun" key reads as 0, which matches no branch, so every price panel stays
        // visible and no Use button is shown.
        if(PlayerPrefs.GetInt("Gun")==1)
        {
            UseButtonGuns[0].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
        }
        else if(PlayerPrefs.GetInt("Gun")==2)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Gun") == 3)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);

        }else if (PlayerPrefs.GetInt("Gun") == 4)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);

        }else if (PlayerPrefs.GetInt("Gun") == 5)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);

        }else if (PlayerPrefs.GetInt("Gun") == 6)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            UseButtonGuns[5].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
            DiscriptionAndPrice[5].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Gun") == 7)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            UseButtonGuns[5].SetActive(true);
            UseButtonGuns[6].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
            DiscriptionAndPrice[5].SetActive(false);
            DiscriptionAndPrice[6].SetActive(false);

        }


    }
    public void CancelInsuffientPopup()
    {
        InsufficientBalancePopup.SetActive(false);
    }

    public void DownSequencePanel()
    {
        SequencePanel.SetActive(false);
    }

    public void BuyOne()
    {


        // The test is strictly greater, so with exactly 500 the insufficient-balance popup opens
        // instead of the confirmation.
        if (PlayerPrefs.GetInt("Money") > 500 )
        {
            AreYouSureOne.SetActive(true);
            
        }
        else
        {
            InsufficientBalancePopup.SetActive(true);
            
        }

    }

    /// <summary>
    /// Passes a fixed 0 to Constant.instance.openVideo.
    /// </summary>
    public void openvideo()
    {
        Constant.instance.openVideo(0);
    }
    /// <summary>
    /// Adds 500 to the stored balance on every call; the shown total changes on the next Update,
    /// when Money.text is rewritten.
    /// </summary>
    public void SuccessADS()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 500);
    }
    public void PurchaseOneYes()
    {
        // A count of 0 means nothing has been bought yet, so gun one is only accepted as the first
        // purchase.
        if (PlayerPrefs.GetInt("Gun") == 0) {
            // The price test lives only in BuyOne, before the popup opens; this step deducts
            // without reading the balance again.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 500);
            AreYouSureOne.SetActive(false);
            PlayerPrefs.SetInt("Gun", 1);
            UseButtonGuns[0].SetActive(true);
            // The spawn point is found by name among active objects; the prefs are already
            // written, so the purchase is saved even if this lookup fails.
            Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
        }
        else
        {
            // The confirm popup stays open on this path; only the sequence notice appears, and
            // Off_SequencePanel hides it again.
            SequencePanel.SetActive(true);
            
            Invoke("Off_SequencePanel", 2f);
        }
    }

    /// <summary>
    /// Target of the string-based Invoke in each Purchase...Yes method. It must stay public
    /// or private with this exact name.
    /// </summary>
    public void Off_SequencePanel()
    {
        SequencePanel.SetActive(false);
    }

    public void CancelPurchaseOneNo()
    {
        AreYouSureOne.SetActive(false);
    }
    public void UseOneGun()
    {
        MissionPanel.SetActive(true);

        this.gameObject.SetActive(false);

        // Stores 1, which the owned count reaches once gun one is bought; this method writes the
        // value without checking ownership.
        PlayerPrefs.SetInt("UseGun", 1);
    }
    public void BuyTwo()
    {


        // For example, a balance of 1000 opens the insufficient-balance popup, while 1001 opens
        // AreYouSureTwo.
        if (PlayerPrefs.GetInt("Money") > 1000)
        {
            AreYouSureTwo.SetActive(true);

        }
        else
        {
            InsufficientBalancePopup.SetActive(true);

        }

    }

    public void PurchaseTwoYes()
    {
        // Gun two is accepted only while exactly one gun is owned; with 0 or 2+ owned, no money is
        // taken and SequencePanel is shown.
        if (PlayerPrefs.GetInt("Gun") == 1)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 1000);
            AreYouSureTwo.SetActive(false);
            PlayerPrefs.SetInt("Gun", 2);
            // Enables only the new Use button here; Update then hides DiscriptionAndPrice[1] on
            // the next frame once it reads "Gun" as 2.
            UseButtonGuns[1].SetActive(true);
            Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
        }
        else
        {
            SequencePanel.SetActive(true);
            
            Invoke("Off_SequencePanel", 2f);
        }
    }
    public void CancelPurchaseTwoNo()
    {
        
        AreYouSureTwo.SetActive(false);
    }
    public void UseTwoGun()
    {
        MissionPanel.SetActive(true);

        this.gameObject.SetActive(false);

        PlayerPrefs.SetInt("UseGun", 2);
    }
    public void BuyThree()
    {


        // Same strict test at 1500, three times the first gun's price.
        if (PlayerPrefs.GetInt("Money") > 1500)
        {
            AreYouSureThree.SetActive(true);

        }
        else
        {
            InsufficientBalancePopup.SetActive(true);

        }

    }

    public void PurchaseThreeYes()
    {

        // Accepted only while exactly two guns are owned, as for gun two. The charge is the same
        // 500 × n amount checked in BuyThree, and the new count is written as a fixed 3.
        if (PlayerPrefs.GetInt("Gun") == 2)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 1500);
            AreYouSureThree.SetActive(false);
            PlayerPrefs.SetInt("Gun",3);
            UseButtonGuns[2].SetActive(true);
            Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
        }
        else
        {
            SequencePanel.SetActive(true);
            Invoke("Off_SequencePanel", 2f);
        }
    }
    public void CancelPurchaseThreeNo()
    {
        AreYouSureThree.SetActive(false);
    }
    public void UseThreeGun()
    {
        MissionPanel.SetActive(true);

        this.gameObject.SetActive(false);

        PlayerPrefs.SetInt("UseGun", 3);
    }

    public void BuyFour()
    {


        // Threshold 2000 for gun four; exactly 2000 is refused.
        if (PlayerPrefs.GetInt("Money") > 2000)
        {
            AreYouSureFour.SetActive(true);

        }
        else
        {
            InsufficientBalancePopup.SetActive(true);

        }

    }

    public void PurchaseFourYes()
    {
        // For example, with three guns owned and 2600 coins, this leaves 600 coins and a stored
        // count of 4.
        if (PlayerPrefs.GetInt("Gun") == 3)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 2000);
            AreYouSureFour.SetActive(false);
            PlayerPrefs.SetInt("Gun", 4);
            // Slot 3 is gun four, following the n − 1 indexing of UseButtonGuns.
            UseButtonGuns[3].SetActive(true);
            Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
        }
        else
        {
            SequencePanel.SetActive(true);
            Invoke("Off_SequencePanel", 2f);
        }
    }

    public void CancelPurchaseFourNo()
    {
        AreYouSureFour.SetActive(false);
    }

    public void UseFourGun()
    {
        MissionPanel.SetActive(true);

        this.gameObject.SetActive(false);

        PlayerPrefs.SetInt("UseGun", 4);
    }
    public void BuyFive()
    {


        // Threshold 2500 for gun five, tested strictly as with the others.
        if (PlayerPrefs.GetInt("Money") > 2500)
        {
            AreYouSureFive.SetActive(true);
        }
        else
        {
            InsufficientBalancePopup.SetActive(true);

        }

    }
    public void PurchaseFiveYes()
    {
        // Requires exactly four owned guns.
        if (PlayerPrefs.GetInt("Gun") == 4)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 2500);
            AreYouSureFive.SetActive(false);
            PlayerPrefs.SetInt("Gun", 5);
            // Slot 4 corresponds to gun five.
            UseButtonGuns[4].SetActive(true);

            Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
        }
        else
        {
            SequencePanel.SetActive(true);
            Invoke("Off_SequencePanel", 2f);
        }
    }

    public void CancelPurchaseFiveNo()
    {
        AreYouSureFive.SetActive(false);
    }

    public void UseFiveGun()
    {
        MissionPanel.SetActive(true);

        this.gameObject.SetActive(false);

        PlayerPrefs.SetInt("UseGun", 5);
    }

    public void BuySix()
    {


        // Threshold 3000 for gun six.
        if (PlayerPrefs.GetInt("Money") > 3000)
        {
            AreYouSureSix.SetActive(true);

        }
        else
        {
            InsufficientBalancePopup.SetActive(true);

        }

    }
    public void PurchaseSixYes()
    {
        // Requires exactly five owned guns; the charge below matches the BuySix threshold.
        if (PlayerPrefs.GetInt("Gun") == 5)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 3000);
            AreYouSureSix.SetActive(false);
            PlayerPrefs.SetInt("Gun", 6);
            UseButtonGuns[5].SetActive(true);
            Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
        }
        else
        {
            SequencePanel.SetActive(true);
            Invoke("Off_SequencePanel", 2f);
        }
    }

    public void CancelPurchaseSixNo()
    {
        AreYouSureSix.SetActive(false);
    }

    public void UseSixGun()
    {
        MissionPanel.SetActive(true);

        this.gameObject.SetActive(false);

        PlayerPrefs.SetInt("UseGun", 6);
    }

    public void BuySeven()
    {


        // Threshold 3500 for gun seven, the last and highest price in the 500 × n series.
        if (PlayerPrefs.GetInt("Money") > 3500)
        {
            AreYouSureSeven.SetActive(true);

        }
        else
        {
            InsufficientBalancePopup.SetActive(true);

        }

    }

    public void PurchaseSevenYes()
    {
        // Requires all six earlier guns; reaching a count of 7 fills every slot that the Start and
        // Update branches handle.
        if (PlayerPrefs.GetInt("Gun") == 6)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 3500);
            AreYouSureSeven.SetActive(false);
            PlayerPrefs.SetInt("Gun", 7);
            // Slot 6 is the last index used, so both arrays need seven elements.
            UseButtonGuns[6].SetActive(true);
            Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
        }
        else
        {
            SequencePanel.SetActive(true);
            Invoke("Off_SequencePanel", 2f);
        }
    }
    public void CancelPurchaseSevenNo()
    {
        AreYouSureSeven.SetActive(false);
    }
    public void UseSevenGun()
    {
        MissionPanel.SetActive(true);

        this.gameObject.SetActive(false);

        // Stores 7, the highest value any method here writes to "UseGun".
        PlayerPrefs.SetInt("UseGun", 7);
    }
    // Update is called once per frame
    void Update () {
        // Pressing Delete clears every PlayerPrefs key, so Money, Gun and UseGun all read as 0
        // from then on.
        if(Input.GetKeyDown(KeyCode.Delete))
        {
            PlayerPrefs.DeleteAll();
        }
        // Rebuilds the balance label from the stored value each frame, so changes made by
        // purchases or SuccessADS appear without extra calls.
        Money.text ="当前金币："+ PlayerPrefs.GetInt("Money");
        // Reconciles the buttons with the stored count each frame; it only turns Use buttons on
        // and price panels off, so after the prefs are cleared a count of 0 matches no branch and
        // the panels keep their current state.
        if (PlayerPrefs.GetInt("Gun") == 1)
        {
            UseButtonGuns[0].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Gun") == 2)
        {
            // For example, a count of 2 turns on slots 0 and 1 of UseButtonGuns and hides the same
            // two price panels; slots 2 to 6 are left untouched.
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Gun") == 3)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Gun") == 4)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Gun") == 5)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Gun") == 6)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            UseButtonGuns[5].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
            DiscriptionAndPrice[5].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Gun") == 7)
        {
            // This branch reads index 6 of both arrays, so any array shorter than seven throws
            // IndexOutOfRangeException here every frame.
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            UseButtonGuns[5].SetActive(true);
            UseButtonGuns[6].SetActive(true);

            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
            DiscriptionAndPrice[5].SetActive(false);
            DiscriptionAndPrice[6].SetActive(false);

        }

    }
}
