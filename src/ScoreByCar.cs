/*
 * When a Car-tagged object whose slot reports it on track enters a finishPoint trigger, this shows
 * particles, a "+" label built by coinConverter.CoinMaker and a finish-line effect. It then
 * credits scoreByCar to the saved Score on the next Update.
 */
using UnityEngine;
using UnityEngine.UI; 

public class ScoreByCar : MonoBehaviour {

	float counter;
	public int scoreByCar;
	int Score;
	float zeroo;
	public GameObject finishParticles;
	bool scoreAdd;

	public GameObject crossFinishLine;

	public GameObject finishScore;

	// Use this for initialization
	void Start () {

		finishScore=GameObject.Find("FinishScoreAnim");
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if ((gameObject.tag == "Car") && ((other.gameObject.tag == "finishPoint" ) && (gameObject.transform.parent.GetComponent<carBacController>().IsCarOnTrack))) {
			GameObject Particles= Instantiate(finishParticles, transform.position, Quaternion.identity);
			Particles.transform.parent = GameObject.Find ("coinsAnim").gameObject.transform;
			Destroy (Particles,1);

			scoreAdd = true;

			finishScore.GetComponent<Text> ().text = "+"+ GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter>().CoinMaker(scoreByCar);
		
			finishScore.GetComponent<Animator> ().SetInteger ("score", 1);

			GameObject crosLine= Instantiate(crossFinishLine, transform.position, Quaternion.identity);
			Destroy (crosLine,2);
			// The score animator value, set to 1 above, is put back to 0 after 0.7 s.
			Invoke("animOff",0.7f);

		}
	}
		
	void Update () {

		if (scoreAdd) {
			// The amount is added in ten equal integer parts, so the remainder is dropped:
			// scoreByCar 125 adds 12 ten times, 120 in all.
			int incrementBy = scoreByCar / 10;

			for (int i = 0; i < 10; i++) {
				
				PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") + incrementBy);

			}
			scoreAdd = false;
		}
	}
	void animOff()
	{
		finishScore.GetComponent<Animator> ().SetInteger ("score", 0);
	}
}
