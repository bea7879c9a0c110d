/*
 * Resets GameMode to 0 on start, and QuickPlay sets it to 1, loads scene 1 and opens both native
 * ads.
 */
using UnityEngine;



public class MainMenuManger : MonoBehaviour {

	void Start()
	{
		PlayerPrefs.SetInt("GameMode",0);
	}
	
	void Update () {
		
	}

	public void QuickPlay(){

	PlayerPrefs.SetInt("GameMode",1);
	Application.LoadLevel("1");
	Debug.Log("banner 开始游戏");
	Constant.instance.openNative();
	Constant.instance.openIconNative();
	}
}
