/*
 * Drives the main menu by showing one panel at a time, staggering the top bar buttons into view,
 * rotating banners and starting quick play. Start resets the time scale and the quick-play flag
 * and shows PlayMenu. It then starts two Invoke chains: one top bar button appears every 0.15
 * seconds, and the banners cycle every 4 seconds without end. Play and Story set a panel's
 * animator and swap panels half a second later, while Options, Guide and Credits swap at once.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour
{
    public GameObject PlayMenu;
    public GameObject StroyMode;
    public GameObject Store;
    public GameObject Options;
    public GameObject Guide;
    public GameObject Credits;
    public GameObject[] TopBarButtons;
    public GameObject[] HandAndArrows;
    public GameObject[] BannerView;
    public GameObject SoundClick;
    public GameObject FreeMoney;

    /// <summary>
    /// Adds 150 to the saved Money and stores the string false under FreeMoney.
    /// </summary>
    public void GetSomeMoney()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 150);
        PlayerPrefs.SetString("FreeMoney", "false");
    }
    public void Quick_Play()
    {
        // With QucikBtn at 1, the success screen skips mission progress for this run.
        PlayerPrefs.SetInt("QucikBtn", 1);
        Application.LoadLevel("1");
        Debug.Log("banner 开始游戏");
        Constant.instance.openNative();
        Constant.instance.openIconNative();
    }
    /// <summary>
    /// Each banner step hides the previous banner, shows the next and schedules the following step
    /// 4 seconds later, giving the loop 1, 2, 3, 4, then 1 again. BannerView needs at least five
    /// elements. Element 0 is only ever hidden, here and in Start.
    /// </summary>
    void SecondBannerView()
    {
        BannerView[0].SetActive(false);
        BannerView[1].SetActive(true);
        BannerView[4].SetActive(false);

        Invoke("ThirdBannerView", 4);
    }
    void ThirdBannerView()
    {
        BannerView[1].SetActive(false);
        BannerView[2].SetActive(true);


        Invoke("FourBannerView", 4);
    }
    void FourBannerView()
    {
        BannerView[2].SetActive(false);
        BannerView[3].SetActive(true);
        Invoke("FiveBannerView", 4);
    }
    void FiveBannerView()
    {
        BannerView[3].SetActive(false);
        BannerView[4].SetActive(true);
        Invoke("SecondBannerView", 4);
    }
    public void MainQuit()
    {
        Debug.Log("退出");
    }
    void Start()
    {
        IntoAllAD.instance.GetSomeMoneyObj();

        // Invoke timers run on scaled time, so a time scale left at 0 would stall both Invoke
        // chains started below.
        Time.timeScale = 1;
        BannerView[0].SetActive(false);

        Invoke("SecondBannerView", 4);

        PlayerPrefs.SetInt("QucikBtn", 0);
        // When Off_Hand is 1, the first four HandAndArrows objects are hidden, so that array needs
        // at least four elements.
        if (PlayerPrefs.GetInt("Off_Hand") == 1)
        {
            HandAndArrows[0].SetActive(false);
            HandAndArrows[1].SetActive(false);
            HandAndArrows[2].SetActive(false);
            HandAndArrows[3].SetActive(false);
        }
        PlayMenu.SetActive(true);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);
        TopBarButtons[0].SetActive(true);
        // Starts the chain Second, Third, Four, Five, Six, each enabling the next top bar button
        // 0.15 seconds apart; TopBarButtons needs six elements.
        Invoke("Second", 0.15f);
    }

    void PlayAnim()
    {
        PlayMenu.SetActive(true);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);
    }

    public void PlayBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        // Sets the animator on the panel being left, and PlayAnim swaps panels half a second
        // later. Each click within that half second schedules another swap.
        StroyMode.GetComponent<Animator>().SetBool("Fwd", false);
        StroyMode.GetComponent<Animator>().SetBool("Inv", true);
        Invoke("PlayAnim", 0.5f);
    }

    void StroyAnim()
    {
        PlayMenu.SetActive(false);
        StroyMode.SetActive(true);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);
    }

    public void StoryBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        PlayMenu.GetComponent<Animator>().SetBool("Fwd", false);
        PlayMenu.GetComponent<Animator>().SetBool("Inv", true);
        Invoke("StroyAnim", 0.5f);


        Constant.instance.openIconNative();

    }

    void StoreFunc()
    {
        PlayMenu.SetActive(false);
        StroyMode.SetActive(false);
        Store.SetActive(true);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);
    }

    public void StoreBtn()
    {
        // The Store animation and delayed switch run only while the Store panel is inactive, but
        // openIconNative runs on every click.
        if (!Store.activeSelf)
        {
            Instantiate(SoundClick, transform.position, Quaternion.identity);
            Store.GetComponent<Animator>().SetBool("Fwd", false);
            Store.GetComponent<Animator>().SetBool("Inv", true);
            Invoke("StoreFunc", 0.5f);

        }
        Constant.instance.openIconNative();

    }

    public void OptionBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        PlayMenu.SetActive(false);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(true);
        Guide.SetActive(false);
        Credits.SetActive(false);
        Constant.instance.openIconNative();

    }

    public void GuideBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        PlayMenu.SetActive(false);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(true);
        Credits.SetActive(false);
        Constant.instance.openIconNative();

    }

    public void CreditsBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        PlayMenu.SetActive(false);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(true);
    }

    void Second()
    {
        TopBarButtons[1].SetActive(true);
        Invoke("Third", 0.15f);
    }
    void Third()
    {
        TopBarButtons[2].SetActive(true);
        Invoke("Four", 0.15f);
    }
    void Four()
    {
        TopBarButtons[3].SetActive(true);
        Invoke("Five", 0.15f);
    }
    void Five()
    {
        TopBarButtons[4].SetActive(true);
        Invoke("Six", 0.15f);
    }
    void Six()
    {
        TopBarButtons[5].SetActive(true);
    }

    public void Fidget()
    {

    }
    public void Thai()
    {

    }
    public void Swim()
    {

    }
    public void lion()
    {

    }
    public void Contra()
    {

    }

}
