/*
 * On enable it destroys the Inven-tagged object. Its buttons destroy the Player-tagged object,
 * then either load the Layout menu and open a native ad, or replay scene 1.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	void OnEnable()
	{
		GameObject inven = GameObject.FindWithTag("Inven");
		Destroy(inven.gameObject);
	}

	public void menu()
	{

		GameObject player = GameObject.FindWithTag("Player");
	     Destroy(player.gameObject);
		Application.LoadLevel("Layout");
		Debug.Log("banner 返回菜单");
		Constant.instance.openNative();
	}

	public void retery()
	{
		GameObject player = GameObject.FindWithTag("Player");
	     Destroy(player.gameObject);
		Application.LoadLevel("1");

	}


}
