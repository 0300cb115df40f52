/*
 * Pays out score for the time the app was closed. Pressing Escape saves the current time and each
 * car's place value under numbered keys, and the next Start reads them back. Start turns the
 * seconds away into units of three seconds and credits each stored car five points per unit times
 * its place value. It then clears the place keys and, if anything was earned, adds the total to
 * Score and shows the panel. PlayerPrefs is the only state passed between runs, so Update must
 * have saved before Start can pay anything.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;




public class BackgroundScoreCaluculator : MonoBehaviour
{

    /// <summary>
    /// Taken from DragController.listOfCars in Start and read by the Escape handler in Update to
    /// write the place keys.
    /// </summary>
    ArrayList listOfCars;
    /// <summary>
    /// Time at Start; the time away is measured up to this moment.
    /// </summary>
    System.DateTime currentDate;
    public GameObject rateUsPanel;




    DateTime oldDate;
    /// <summary>
    /// Panel whose child at index 2 must carry a Text; it shows the offline total and is hidden
    /// again by panelClose.
    /// </summary>
    public GameObject backScorePanel;

    void Start()
    {

        // A stored score of exactly 0, which is also what a missing key reads as, is replaced by a
        // starting score of 1000.
        if (PlayerPrefs.GetInt("Score") == 0)
        {
            PlayerPrefs.SetInt("Score", 1000);

        }
        // TotalScore is rebuilt from zero on each Start, so it only holds this run's offline
        // earnings.
        PlayerPrefs.SetInt("TotalScore", 0);
        // Fetch saved date values
        currentDate = System.DateTime.Now;

        // sysString holds DateTime.ToBinary as a decimal string, written by Update on Escape. With
        // no saved value the current time is used, so the difference is zero and nothing is paid.
        long exitTime = PlayerPrefs.HasKey("sysString") ? Convert.ToInt64(PlayerPrefs.GetString("sysString")) : currentDate.ToBinary();

        //Convert the specified value to a DateTime:
        DateTime startDate = DateTime.FromBinary(exitTime);
        TimeSpan difference = currentDate.Subtract(startDate);

        // Whole seconds only. A clock set back counts as no time away, so nothing is taken.
        int secondsPassed = Math.Max(0, (int)difference.TotalSeconds);
        Debug.Log("Difference: " + secondsPassed);
        // One unit per whole three seconds away, with the remainder dropped: 10 minutes is 600
        // seconds, giving 200.
        int amountForEachCar = secondsPassed / 3;
        Debug.Log(PlayerPrefs.GetInt("totalNumCar"));
        listOfCars = DragController.listOfCars;
        // totalNumCar holds the last index written, not a count, so the bound is inclusive: three
        // saved cars store 2 and the loop visits 0, 1 and 2. A missing key reads as 0, and an
        // unset place reads as an empty string that matches no branch.
        for (int i = 0; i <= PlayerPrefs.GetInt("totalNumCar"); i++)
        {

            Debug.Log(PlayerPrefs.GetString("place" + i));
            // Each branch pays five times the place value per unit, for values "1" through "30";
            // any other value adds nothing. With 200 units, a car at "3" adds 15 × 200 = 3000.
            if (PlayerPrefs.GetString("place" + i) == "1")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 5 * amountForEachCar);

            }

            else if (PlayerPrefs.GetString("place" + i) == "2")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 10 * amountForEachCar);

            }

            else if (PlayerPrefs.GetString("place" + i) == "3")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 15 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "4")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 20 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "5")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 25 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "6")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 30 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "7")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 35 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "8")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 40 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "9")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 45 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "10")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 50 * amountForEachCar);

            }

            else if (PlayerPrefs.GetString("place" + i) == "11")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 55 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "12")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 60 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "13")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 65 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "14")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 70 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "15")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 75 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "16")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 80 * amountForEachCar);

            }

            else if (PlayerPrefs.GetString("place" + i) == "17")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 85 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "18")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 90 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "19")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 95 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "20")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 100 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "21")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 105 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "22")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 110 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "23")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 115 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "24")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 120 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "25")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 125 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "26")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 130 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "27")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 135 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "28")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 140 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "29")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 145 * amountForEachCar);

            }
            else if (PlayerPrefs.GetString("place" + i) == "30")
            {
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 150 * amountForEachCar);

            }

            Debug.Log(PlayerPrefs.GetString("place" + i));
        }
        // The place keys are removed once paid, so a later start without a new Escape save finds
        // none and does not pay the same cars twice.
        for (int i = 0; i <= PlayerPrefs.GetInt("totalNumCar"); i++)
        {

            PlayerPrefs.DeleteKey("place" + i);

        }

        // Only a nonzero total is credited to Score and shown; a zero result leaves the panel as
        // it was.
        if (PlayerPrefs.GetInt("TotalScore") != 0)
        {
            backScorePanel.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("TotalScore").ToString();
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + PlayerPrefs.GetInt("TotalScore"));
            backScorePanel.SetActive(true);


        }
        Debug.Log(PlayerPrefs.GetInt("TotalScore"));
    }

    void Update()
    {
        // Escape is the only point where the exit time and the car places are saved.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
            // With no cars, only the time is saved; the place keys cleared by Start stay absent,
            // so the next Start pays nothing.
            if (DragController.listOfCars.Count != 0)
            {
                Debug.Log("nor equal");
                for (int i = 0; i < listOfCars.Count; i++)
                {
                    
                    // The string form of each entry is what Start later compares against "1" to
                    // "30".
                    PlayerPrefs.SetString("place" + i , listOfCars[i].ToString());
                    // Rewritten on each pass, so it ends as Count - 1, the last index, which
                    // Start's inclusive loop expects.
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



    /// <summary>
    /// Only hides the panel; the total was already added to Score in Start.
    /// </summary>
    public void panelClose()
    {

        backScorePanel.SetActive(false);
    }



}
