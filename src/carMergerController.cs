/*
 * Lets the player drag a car with the mouse and drop it on another car with the same carId, which
 * merges the two into one newCar. OnMouseDown starts the drag and Update moves the car to the
 * cursor. While dragging, the 2D trigger callbacks record a matching car in the shared static
 * AppController.otherCar and in carMatched. OnMouseUp runs the merge only if a match is still held
 * on release. The merge swaps both cars for the new one in the CarParking list, plays effects and
 * a sound, may raise the stored unlocked car level, and adds points to LevelObtainPoint in
 * PlayerPrefs according to carId.
 */
using UnityEngine;
 

public class carMergerController : MonoBehaviour {

    public GameObject newCar;
    /// <summary>
    /// True only while this car is being dragged, from OnMouseDown to OnMouseUp; Update and both
    /// trigger callbacks do nothing unless it is set.
    /// </summary>
    private bool checkClicked = false;
    private bool checkClicked1 = false;
    /// <summary>
    /// Set while the dragged car overlaps a car of equal carId that is not tagged "inner";
    /// OnMouseUp merges only if it is still true on release.
    /// </summary>
    private bool carMatched = false;

	public GameObject carUnLockPanel;
	/// <summary>
	/// Merge tier: two cars merge only when their values are equal, and the value decides the
	/// points and the unlock level the merge gives.
	/// </summary>
	public int carId;

	public GameObject carMergerSound;
	public GameObject flower;
	public GameObject finishParticles;
	public GameObject carParking;

			
 void Start()
 {
	 			 // Both references are looked up by object name at start, so any values set in the
	 			 // Inspector are replaced, and a field becomes null if no object has that name.
	 			 carUnLockPanel = GameObject.Find("CarUnLockPanelGO");
	 			 carParking = GameObject.Find("CarParking");
	 
 }

    void Update()
    {

        if (checkClicked)
        {
            // Converts the mouse's screen position to world space at a depth of 10 units from the
            // camera, so the car follows the cursor every frame while it is dragged.
            gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(
                Input.mousePosition.x, Input.mousePosition.y, 10.0f));
        }

    }
   

    void OnMouseDown()
    {
        checkClicked = true;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (checkClicked)
        {
            if (other.gameObject.GetComponent<carMergerController>() != null)
            {
                // carMatched keeps the result of the last car touched, and otherCar names only a
                // matching car. OnTriggerExit2D clears both when that car is left.
                if (gameObject.GetComponent<carMergerController>().carId == other.gameObject.GetComponent<carMergerController>().carId &&
                    other.gameObject.tag != "inner")
                {
                    AppController.otherCar = other.gameObject;
                    carMatched = true;
                    Debug.Log(carMatched);
                }
                else
                {
                    Debug.Log("NOT DONE");
                    carMatched = false;
                    AppController.otherCar = null;
                    Debug.Log(carMatched);
                }
            }

        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        // Clears the match only when the car being left is the recorded one, so brushing past some
        // other car does not cancel a valid match.
        if (checkClicked && other.gameObject == AppController.otherCar)
        {
            carMatched = false;
            AppController.otherCar = null;
        }
    }

    void OnMouseUp()
    {
        if (carMatched)
        {
            carsAreMatched();
        }

        // Ends the drag whether or not a merge happened; a car released without a match stays
        // where it was dropped.
        checkClicked = false;
        Debug.Log(checkClicked);

    }

    void carsAreMatched()
    {
        if (carMatched)
        {

               // The merged car is spawned at the target car's position, then re-parented under
               // the target's parent and moved to local (0, 0, -1), so it takes the target's slot
               // and sits in front of it on z.
               GameObject mergeCar = Instantiate(newCar, AppController.otherCar.transform.position, Quaternion.identity);


			// Called while AppController.otherCar is still set, because the effects are placed at
			// its position.
			flowerAdd();

                mergeCar.transform.parent = AppController.otherCar.transform.parent;
                mergeCar.transform.localScale = new Vector3(1f, 1f, 0f);
                mergeCar.transform.localPosition = new Vector3(0f, 0f, -1f);
                

				// The parking list drops both source cars before the merged one is added, and is
				// saved to PlayerPrefs further down by updateCarsListInPrefs.
				carParking = GameObject.Find("CarParking");
				carParking.GetComponent<CarInstenciateController>().removeCarInParking(gameObject);
				carParking.GetComponent<CarInstenciateController>().removeCarInParking(AppController.otherCar);
				
				carParking.GetComponent<CarInstenciateController>().addCarsInParking(mergeCar);
                

                // Unity destroys objects at the end of the frame, so this car's position can still
                // be read below when the sound is placed.
                Destroy(gameObject);
                Destroy(AppController.otherCar);

                // Clearing the shared and local state keeps later triggers or releases from
                // referring to the destroyed cars.
                AppController.otherCar = null;
                carMatched = false;
                checkClicked = false;

				GameObject carMergerSound1 = Instantiate(carMergerSound, gameObject.transform.position, 
                Quaternion.identity);
            Destroy(carMergerSound1, 2f);

			 // The unlock check uses this car's carId, the tier of the two cars that merged, not
			 // the tier of newCar.
			 carUnlockPanel();


		carParking.GetComponent<CarInstenciateController>().updateCarsListInPrefs();

		// Points grow with the tier: ids 1 to 6 add 5 to 10, then the steps widen up to 644 for id
		// 30, and ids outside 1 to 30 add nothing. PlayerPrefs.GetInt returns 0 for a missing key,
		// so the first merge of carId 3 stores 7, and a stored 100 becomes 107.
		if(carId == 1)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 5;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 2)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 6;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 3)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 7;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 4)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 8;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 5)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 9;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 6)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 10;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }


        if(carId == 7)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 12;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 8)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 14;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 9)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 16;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 10)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 19;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 11)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 22;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 12)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 26;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 13)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 31;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 14)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 37;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 15)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 44;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 16)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 52;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 17)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 62;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 18)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 74;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 19)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 88;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 20)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 105;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }


        if(carId == 21)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 126;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 22)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 151;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 23)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 181;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 24)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 217;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 25)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 260;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 26)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 312;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 27)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 374;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 28)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 448;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 29)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 537;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        if(carId == 30)
        {
            int val = PlayerPrefs.GetInt("LevelObtainPoint") + 644;
            PlayerPrefs.SetInt("LevelObtainPoint", val);
        }

        }
        else
        {
            // Do nothing

        }
    }


	void carUnlockPanel()
	{
		
		// Raises UnLockedCar only for a tier above the stored one. With 4 stored, merging tier-5
		// cars stores 5 and shows the panel's first child, while merging tier-4 cars again changes
		// nothing.
		if(PlayerPrefs.GetInt ("UnLockedCar") < gameObject.GetComponent<carMergerController>().carId)
			{
			PlayerPrefs.SetInt ("UnLockedCar", gameObject.GetComponent<carMergerController>().carId);
			carUnLockPanel.transform.GetChild(0).gameObject.SetActive(true);
				}
				else
				{
					Debug.Log("Do Nothing");
				}
			

	}

 void flowerAdd()
 {

	
	// The flower and particle effects appear where the target car was and are destroyed after one
	// second, while the merge sound lasts two.
	GameObject flower1 = Instantiate(flower, AppController.otherCar.transform.position, Quaternion.identity);
	GameObject finishParticles1 = Instantiate(finishParticles, AppController.otherCar.transform.position, Quaternion.identity);

	 Destroy(flower1, 1f);
	 Destroy(finishParticles1, 1f);

 }

	
}
