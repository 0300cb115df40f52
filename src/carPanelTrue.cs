using UnityEngine;

public class carPanelTrue : MonoBehaviour {



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Checked every frame, so the button is disabled until LevelNumber reaches 3.
		if(PlayerPrefs.GetInt("LevelNumber") < 3)
		{
               gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
		else
		{
			gameObject.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		
	}
}
