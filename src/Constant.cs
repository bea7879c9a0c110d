/*
 * Keeps a scene-wide reference to itself and forwards ad, navigation and status requests to Java
 * methods on the Android side. The void methods each fetch the current Unity player activity
 * afresh and call a method on it by name, and they skip the call when the activity is null. The
 * two getters instead call static methods on one fixed Java class and cache the returned value in
 * public fields. Other scripts reach it through Constant.instance, so a Constant component must
 * have woken in the loaded scene before they call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Constant : MonoBehaviour
{
    public static Constant instance;
    public int nStatus = 0;
    public bool bReward = false;

    void Awake()
    {
        // This is set in Awake so it is ready before any other script's Start runs, and a second
        // Constant would overwrite this reference.
        instance = this;
        Debug.Log("Constant Start");
    }

    void Start()
    {

    }

    public int getStatus()
    {
        AndroidJavaClass ajc = new AndroidJavaClass("com.unity.www.MainActivity");
        // The result is stored in nStatus as well as returned, so later readers of the field see
        // the last fetched value.
        nStatus = ajc.CallStatic<int>("getStatus");//获取状态
        return nStatus;
    }

    public bool getReward()
    {
        AndroidJavaClass ajc = new AndroidJavaClass("com.unity.www.MainActivity");
        // This follows the same caching pattern as getStatus, so bReward holds the last value
        // returned by the Java side.
        bReward = ajc.CallStatic<bool>("getReward");//奖励后复活应用
        return bReward;
    }

    void Update()
    {

    }

    /// <summary>
    /// 关闭应用
    /// </summary>
    public void exit()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            jo.Call("exit");
        }
    }

    /// <summary>
    /// 跳转到广告游戏
    /// </summary>
    public void moreGame()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            jo.Call("moreGame");
        }
    }

    /// <summary>
    /// 互动电商推荐
    /// </summary>
    public void clickYS()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            jo.Call("clickYS");
        }
    }

    /// <summary>
    /// 打开浅屏
    /// </summary>
    public void openNative()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            jo.Call("openNative");
        }
    }

    /// <summary>
    /// 打开图标浅屏
    /// </summary>
    public void openIconNative()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            jo.Call("openIconNative");
        }
    }

    /// <summary>
    /// 打开广告视频
    /// num 0-登录  1-复活
    /// </summary>
    public void openVideo(int num)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            // num is passed through unchanged as an int argument to the Java method.
            jo.Call("openVideo", num);
        }
    }

    /// <summary>
    /// 打开插屏广告
    /// </summary>
    public void openInsert(int num)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            jo.Call("openInsert", num);
        }
    }

    /// <summary>
    /// 打开横幅
    /// </summary>
    public void openBanner()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            // setScene is called with 1 before openBanner here and with 0 before destroyBanner
            // below, so the Java side receives the scene value ahead of each banner call.
            jo.Call("setScene", 1);
            jo.Call("openBanner");
        }
    }

    /// <summary>
    /// 销毁横幅
    /// </summary>
    public void destroyBanner()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            jo.Call("setScene", 0);
            jo.Call("destroyBanner");
        }
    }
}
