using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;




/// <summary>
/// Converts time spent away into coins on launch, shows them in a panel, and saves the car levels
/// and exit time when Escape is pressed.
/// </summary>
public class BackgroundScoreCaluculator : MonoBehaviour
{

    ArrayList listOfCars;
    System.DateTime currentDate;
    public GameObject rateUsPanel;




    DateTime oldDate;
    public GameObject backScorePanel;

    void Start()
    {

        // A stored score of 0 also counts as a first launch, so a player who spent down to exactly
        // 0 is topped back up to 1000.
        if (PlayerPrefs.GetInt("Score") == 0)
        {
            PlayerPrefs.SetInt("Score", 1000);

        }
        // Resets the total every launch so that only this session's offline earnings are added up
        // and shown.
        PlayerPrefs.SetInt("TotalScore", 0);
        // Fetch saved date values
        currentDate = System.DateTime.Now;

        // The exit time is stored as a string because PlayerPrefs has no long type. With no saved
        // time, the current time is used, so the difference is zero and nothing is earned.
        long exitTime = PlayerPrefs.HasKey("sysString") ? Convert.ToInt64(PlayerPrefs.GetString("sysString")) : currentDate.ToBinary();

        //Convert the specified value to a DateTime:
        DateTime startDate = DateTime.FromBinary(exitTime);
        TimeSpan difference = currentDate.Subtract(startDate);

        // Whole seconds only. A clock set back counts as no time away, so nothing is taken.
        int secondsPassed = Math.Max(0, (int)difference.TotalSeconds);
        Debug.Log("Difference: " + secondsPassed);
        // One payout unit for every full 3 seconds away, rounded down. For example, 300 seconds
        // gives 100 units and 2 seconds gives 0.
        int amountForEachCar = secondsPassed / 3;
        Debug.Log(PlayerPrefs.GetInt("totalNumCar"));
        listOfCars = DragController.listOfCars;
        // The bound is inclusive because Update stores the last index written, not the count.
        // Without a saved count the key reads 0, so only slot 0 is checked.
        for (int i = 0; i <= PlayerPrefs.GetInt("totalNumCar"); i++)
        {

            Debug.Log(PlayerPrefs.GetString("place" + i));
            // The saved string is the car level. Level n earns 5n per unit, so a level 4 car away
            // 300 seconds adds 20 × 100 = 2000. Levels outside 1 to 30 earn nothing.
            if (PlayerPrefs.GetString("place" + i) == "1")
            {
                int placeForCar1 = 5 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar1);

            }

            else if (PlayerPrefs.GetString("place" + i) == "2")
            {
                int placeForCar2 = 10 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar2);

            }

            else if (PlayerPrefs.GetString("place" + i) == "3")
            {
                int placeForCar3 = 15 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar3);

            }
            else if (PlayerPrefs.GetString("place" + i) == "4")
            {
                int placeForCar4 = 20 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar4);

            }
            else if (PlayerPrefs.GetString("place" + i) == "5")
            {
                int placeForCar5 = 25 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar5);

            }
            else if (PlayerPrefs.GetString("place" + i) == "6")
            {
                int placeForCar6 = 30 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar6);

            }
            else if (PlayerPrefs.GetString("place" + i) == "7")
            {
                int placeForCar7 = 35 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar7);

            }
            else if (PlayerPrefs.GetString("place" + i) == "8")
            {
                int placeForCar8 = 40 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar8);

            }
            else if (PlayerPrefs.GetString("place" + i) == "9")
            {
                int placeForCar9 = 45 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar9);

            }
            else if (PlayerPrefs.GetString("place" + i) == "10")
            {
                int placeForCar10 = 50 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar10);

            }

            else if (PlayerPrefs.GetString("place" + i) == "11")
            {
                int placeForCar11 = 55 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar11);

            }
            else if (PlayerPrefs.GetString("place" + i) == "12")
            {
                int placeForCar12 = 60 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar12);

            }
            else if (PlayerPrefs.GetString("place" + i) == "13")
            {
                int placeForCar13 = 65 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar13);

            }
            else if (PlayerPrefs.GetString("place" + i) == "14")
            {
                int placeForCar14 = 70 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar14);

            }
            else if (PlayerPrefs.GetString("place" + i) == "15")
            {
                int placeForCar15 = 75 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar15);

            }
            else if (PlayerPrefs.GetString("place" + i) == "16")
            {
                int placeForCar16 = 80 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar16);

            }

            else if (PlayerPrefs.GetString("place" + i) == "17")
            {
                int placeForCar17 = 85 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar17);

            }
            else if (PlayerPrefs.GetString("place" + i) == "18")
            {
                int placeForCar18 = 90 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar18);

            }
            else if (PlayerPrefs.GetString("place" + i) == "19")
            {
                int placeForCar19 = 95 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar19);

            }
            else if (PlayerPrefs.GetString("place" + i) == "20")
            {
                int placeForCar20 = 100 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar20);

            }
            else if (PlayerPrefs.GetString("place" + i) == "21")
            {
                int placeForCar21 = 105 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar21);

            }
            else if (PlayerPrefs.GetString("place" + i) == "22")
            {
                int placeForCar22 = 110 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar22);

            }
            else if (PlayerPrefs.GetString("place" + i) == "23")
            {
                int placeForCar23 = 115 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar23);

            }
            else if (PlayerPrefs.GetString("place" + i) == "24")
            {
                int placeForCar24 = 120 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar24);

            }
            else if (PlayerPrefs.GetString("place" + i) == "25")
            {
                int placeForCar25 = 125 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar25);

            }
            else if (PlayerPrefs.GetString("place" + i) == "26")
            {
                int placeForCar26 = 130 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar26);

            }
            else if (PlayerPrefs.GetString("place" + i) == "27")
            {
                int placeForCar27 = 135 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar27);

            }
            else if (PlayerPrefs.GetString("place" + i) == "28")
            {
                int placeForCar28 = 140 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar28);

            }
            else if (PlayerPrefs.GetString("place" + i) == "29")
            {
                int placeForCar29 = 145 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar29);

            }
            else if (PlayerPrefs.GetString("place" + i) == "30")
            {
                int placeForCar30 = 150 * amountForEachCar;
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + placeForCar30);

            }

            Debug.Log(PlayerPrefs.GetString("place" + i));
        }
        // Clears the saved levels so the same absence is not paid again on the next launch. They
        // are written again only when Escape is pressed.
        for (int i = 0; i <= PlayerPrefs.GetInt("totalNumCar"); i++)
        {

            PlayerPrefs.DeleteKey("place" + i);

        }

        // The panel opens and the score changes only when something was earned.
        if (PlayerPrefs.GetInt("TotalScore") != 0)
        {
            // Relies on the panel's third child holding the Text that shows the amount.
            backScorePanel.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("TotalScore").ToString();
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + PlayerPrefs.GetInt("TotalScore"));
            backScorePanel.SetActive(true);


        }
        Debug.Log(PlayerPrefs.GetInt("TotalScore"));
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The exit time and the car list are saved only on Escape, so leaving the app any
            // other way keeps the previous time and levels.
            PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
            // With no cars, neither the "place" keys nor the count are written, but the exit time
            // above still is.
            if (DragController.listOfCars.Count != 0)
            {
                Debug.Log("nor equal");
                // Writes one "place" key per car from its string form. "totalNumCar" ends at the
                // last index (Count − 1), which is what the inclusive loop in Start expects.
                for (int i = 0; i < listOfCars.Count; i++)
                {
                    
                    PlayerPrefs.SetString("place" + i , listOfCars[i].ToString());
                    PlayerPrefs.SetInt("totalNumCar", i);
                    Debug.Log(i);
                }
            }
            else
            {
                Debug.Log("equal");
            }

            PlayerPrefs.GetInt("totalNumCar");
        }
    }



    public void panelClose()
    {

        backScorePanel.SetActive(false);
    }



}
