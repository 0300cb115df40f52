/*
 * Seeds the level values in PlayerPrefs, shows the level and the obtained and total points every
 * frame, and advances the level when the obtained points reach the target.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelController : MonoBehaviour
{
    public Text LevelNumber;

    public Text LevelPointText;

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so each value is seeded only when it has never been
        // saved.
        if (!PlayerPrefs.HasKey("LevelNumber") && PlayerPrefs.GetInt("LevelNumber") <= 0)
        {
            PlayerPrefs.SetInt("LevelNumber", 1);
        }

        if (!PlayerPrefs.HasKey("LevelTotalPoint") && PlayerPrefs.GetInt("LevelTotalPoint") <= 0)
        {
            PlayerPrefs.SetInt("LevelTotalPoint", 50);
        }

        if (!PlayerPrefs.HasKey("LevelObtainPoint") && PlayerPrefs.GetInt("LevelObtainPoint") <= 0)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", 0);
                
        }
    }

    // Update is called once per frame
    void Update()
    {
        LevelNumber.text = PlayerPrefs.GetInt("LevelNumber").ToString(); 

        LevelPointText.text = PlayerPrefs.GetInt("LevelObtainPoint").ToString() + "/" + PlayerPrefs.GetInt("LevelTotalPoint").ToString();

        // Overflow carries into the next level, and nextLevel raises the target by half, rounded
        // down. With a total of 50 and 200 points, 150 remain and the total becomes 75. Next frame
        // 75 remain and the total becomes 112, then it stops.
        if (PlayerPrefs.GetInt("LevelTotalPoint") <= PlayerPrefs.GetInt("LevelObtainPoint"))
        {
            int diffrence = PlayerPrefs.GetInt("LevelObtainPoint") - PlayerPrefs.GetInt("LevelTotalPoint");

            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
            PlayerPrefs.SetInt("LevelObtainPoint",diffrence);
            nextLevel();
        }
    }

    void nextLevel()
    {

        int CurrentPoint = PlayerPrefs.GetInt("LevelTotalPoint");

        int nextPoint = CurrentPoint + (CurrentPoint/2);

        PlayerPrefs.SetInt("LevelTotalPoint", nextPoint);
    }


}
