/*
 * Loads the Layout scene through Invoke with zero delay after Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Health : MonoBehaviour
{
	void Start () {

	Invoke("MainHealth",0);
		
	}

	void MainHealth(){

	SceneManager.LoadScene("Layout");
	}
	
	void Update () {
		
	}
}
