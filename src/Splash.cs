using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour {

	void Start () 
	{
		// Loads build index 1 after 5 seconds.
		Invoke("gamePlaySence",5);
		}
	
	// Update is called once per frame
	void Update () {
		
	}

	void gamePlaySence()
	{
		SceneManager.LoadScene (1);
	}
}
