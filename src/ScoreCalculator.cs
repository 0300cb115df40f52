/*
 * Shows counter, which is 0 until set, in scoreText and seeds the saved Score with 500000 when it
 * is zero, negative or missing.
 */
using UnityEngine;
using UnityEngine.UI; 

public class ScoreCalculator : MonoBehaviour {

	float counter;
	public Text scoreText;
	int updateCounter;
	bool startCounter;
	int scoreByCar;
	int Score;

	// Use this for initialization
	void Start () {
		scoreText.text = counter.ToString ();
	 if (PlayerPrefs.GetInt("Score") <= 0)
		{
			PlayerPrefs.SetInt("Score",500000);
		}
	}

	void Update () {
		
	}
}
