/*
 * On start, logs that the slot matching parkingId is occupied when its ParkingN key holds 1. Each
 * check pairs one key with one id, so at most one message appears, and ids outside 1 to 9 log
 * nothing.
 */
using UnityEngine;

public class ReCallCarsController : MonoBehaviour
{
    public int parkingId;

    // Start is called before the first frame update
    void Start()
    {

        // GetInt returns 0 for a key never saved, so a slot with no saved value counts as free.
        if (PlayerPrefs.GetInt("Parking1") == 1 && parkingId == 1)
        {
            Debug.Log("1 Car is occopied");
        }
        if (PlayerPrefs.GetInt("Parking2") == 1 && parkingId == 2)
        {
            Debug.Log("2 Car is occopied");
        }
        if (PlayerPrefs.GetInt("Parking3") == 1  && parkingId == 3)
        {
            Debug.Log("3 Car is occopied");
        }
        if (PlayerPrefs.GetInt("Parking4") == 1 && parkingId == 4)
        {
            Debug.Log("4 Car is occopied");
        }
        if (PlayerPrefs.GetInt("Parking5") == 1 && parkingId == 5)
        {
            Debug.Log("5 Car is occopied");
        }
        if (PlayerPrefs.GetInt("Parking6") == 1  && parkingId == 6)
        {
            Debug.Log("6 Car is occopied");
        }
        if (PlayerPrefs.GetInt("Parking7") == 1 && parkingId == 7)
        {
            Debug.Log("7 Car is occopied");
        }
        if (PlayerPrefs.GetInt("Parking8") == 1 && parkingId == 8)
        {
            Debug.Log("8 Car is occopied");
        }
        if (PlayerPrefs.GetInt("Parking9") == 1 && parkingId == 9)
        {
            Debug.Log("9 Car is occopied");
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
