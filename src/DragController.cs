/*
 * Lets the player drag a parked car with the mouse and, on release, either sends it onto the track
 * or snaps it back to its slot. OnTriggerEnter2D and OnTriggerExit2D track whether the car is over
 * a racePath trigger, and OnMouseUp reads that flag to switch the car to a solid body that Update
 * pushes forward. Dropping the dragged car onto another car with the same carMergerController id
 * merges them through carsAreMatched, which updates the parking through CarInstenciateController,
 * saves it and adds level points. carBack undoes the track state. The static listOfCars and
 * AppController.otherCar are shared by every instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DragController : MonoBehaviour {
    public GameObject car;

    public Sprite Runningcar;
    public Sprite Realcar;

    public GameObject carGone;

    /// <summary>
    /// True while this car follows the mouse. OnMouseDown sets it. ResetCarDraging and
    /// carsAreMatched clear it, and so does any frame in which the parent reports the car on track.
    /// </summary>
    bool checkClicked = false;

    /// <summary>
    /// Shared by every car: holds the carMergerController id of each car sent onto the track.
    /// OnMouseUp adds the id and carBack removes it, with one entry per running car, so equal ids
    /// can repeat.
    /// </summary>
    public static ArrayList listOfCars = new ArrayList();

    /// <summary>
    /// True while the car overlaps a racePath trigger. OnMouseUp uses it to choose between
    /// launching the car and snapping it back.
    /// </summary>
    public bool carRunning;

    /// <summary>
    /// True from launch until carBack. While it is set the car cannot be dragged and Update keeps
    /// accelerating it.
    /// </summary>
    public  bool carRunningUpdate;

    bool delCar = false;

    /// <summary>
    /// Force along the car's up axis. Update multiplies it by the frame time.
    /// </summary>
    public float speed;

    public Rigidbody2D rb;

    public GameObject newCar;

    public GameObject flower;

    public GameObject finishParticles;


    public GameObject carMergerSound;

    bool carMatched = false;

    //int for cars Ids
    public int carId;

    GameObject carUnLockPanel;

    GameObject carParking;

    private Vector3 initPos;

    void Start() {

        rb = GetComponent<Rigidbody2D>();
        initPos = GetComponent<RectTransform>().anchoredPosition;
        carUnLockPanel = GameObject.Find("CarUnLockPanelGO");
     carParking = GameObject.Find("CarParking");

        carRunning=false;
    }

    // Update is called once per frame
    void Update() {
        // Checked before the drag step, so a car whose slot reports it on track stops following
        // the mouse in the same frame. This also ends the drag right after OnMouseUp sets
        // IsCarOnTrack.
        if(gameObject.transform.parent.GetComponent<carBacController>().IsCarOnTrack)
        {
            checkClicked=false;
         
        }
        if (checkClicked) {
            // A z of 10 is the distance in front of the camera at which the mouse point is mapped
            // into the world.
            gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
        }

        if (carRunningUpdate)
        {
            // Force is added only while speed is below 8 units per second, which holds the car
            // near that speed. For example, with speed 600 at 60 frames per second each frame adds
            // a force of about 10.
            if (rb.velocity.magnitude<8)
            {
                rb.AddForce(transform.up * speed * Time.deltaTime);
            }
        }

    }


    void OnMouseDown() {
        // A car already on the track cannot be picked up. The trail is turned off so dragging
        // leaves no streak.
        if (!carRunningUpdate)
        {
            checkClicked = true;
            gameObject.GetComponent<TrailRenderer>().enabled = false;
        }
       
    }
    void OnTriggerExit2D(Collider2D other) {
        string tagInformation = other.gameObject.tag;
        switch (tagInformation) {
            // Leaving the path clears carRunning, so a release outside it snaps the car back. The
            // layer is set to 8 on exit as on entry, and only carBack restores it to 0.
            case "racePath":
                gameObject.layer = 8;
                carRunning = false;
                Debug.Log(carRunning);
                break;
        }
    }
    void OnTriggerEnter2D(Collider2D other) {
        string tagInformation = other.gameObject.tag;
        switch (tagInformation) {
            case "racePath":
                gameObject.layer = 8;
                carRunning = true;

                Debug.Log(carRunning);
                break;

            case "delete":
                // Destroy takes effect at the end of the frame, so the object can still be passed
                // to removeCarInParking before the saved list is updated.
                delCar = true;
                Destroy(gameObject);
                carParking.GetComponent<CarInstenciateController>().removeCarInParking(gameObject);
                carParking.GetComponent<CarInstenciateController>().updateCarsListInPrefs();
                break;

            case "Car":
                // Only the dragged car names its partner; a parked car that is touched leaves it.
                if (!checkClicked) { break; }
                // The touched car is stored before its id is checked and is cleared again on a
                // mismatch, so carsAreMatched reads the partner from here.
                AppController.otherCar = other.gameObject;
                // A Car-tagged object without a carMergerController leaves otherCar pointing at it
                // and merges nothing.
                if (other.gameObject.GetComponent<carMergerController>() != null) {
                    // A merge needs equal carMergerController ids on both cars, such as two id 3
                    // cars. An id 3 car dropped on an id 4 car logs and clears the partner.
                    if ((gameObject.GetComponent<carMergerController>().carId == other.gameObject.GetComponent<carMergerController>().carId)&&(other.gameObject.tag!="inner")) {
                        carMatched = true;
                        if (checkClicked) { carsAreMatched(); }
                    }
                    else {
                        Debug.Log("NOT DONE");
                        carMatched = false;
                        AppController.otherCar = null;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Runs 0.3 s after release, so checkClicked stays true briefly and a car touched in that
    /// window can still trigger a merge. A car not over the path is put back at its slot's local
    /// point (0, 0, -1).
    /// </summary>
    void ResetCarDraging() {
        checkClicked = false;
        if (!carRunning)
        {
            gameObject.transform.localPosition = new Vector3(0f, 0f, -1f);
        }
        carRunning = false;
    }


    void OnMouseUp() {
        // Releasing a running car does nothing. Otherwise the result depends on carRunning, which
        // the racePath triggers set.
        if (!carRunningUpdate)
        {
            if (carRunning)
            {
                Debug.Log("hiiiii");
                // The id is recorded in the shared list before the car moves, and carBack removes
                // it again.
                listOfCars.Add(gameObject.GetComponent<carMergerController>().carId);


                // A carGone object fills the emptied slot at the local point a parked car uses,
                // while the real car keeps its world position.
                GameObject tempCarGone = Instantiate(carGone, gameObject.transform.position, Quaternion.identity);
                tempCarGone.transform.parent = gameObject.transform.parent;
                // A solid collider lets the driven car collide physically instead of only firing
                // triggers. carBack makes it a trigger again.
                gameObject.GetComponent<CapsuleCollider2D>().isTrigger = false;
                tempCarGone.transform.localScale = new Vector3(1f, 1f, 0f);
                tempCarGone.transform.localPosition = new Vector3(0f, 0f, -1f);

                Debug.Log(gameObject.GetComponent<carMergerController>().carId);
       
                carRunningUpdate = true;

                // Marking the slot as holding a car on track also stops the drag in the next
                // Update.
                transform.parent.GetComponent<carBacController>().IsCarOnTrack=true;
             
                transform.gameObject.GetComponent<Image>().sprite = Runningcar;
                // The trail is enabled one second after launch.
                Invoke("trailRen", 1f);
                Debug.Log("DONE");
            }
            else
            {
                Debug.Log("Problewm");
                gameObject.transform.localPosition = new Vector3(0f, 0f, -1f);
            }

            Invoke("ResetCarDraging", 0.3f);
        }
    }
    void carSpeed() {
        // Adds one force of speed that is not scaled by frame time, unlike the per-frame push in
        // Update.
        rb.AddForce(transform.up * speed);
    }

    void carBody() {
        rb = gameObject.GetComponent<Rigidbody2D>();
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 0f;
    }
    /// <summary>
    /// Returns a car from the track to its slot: default layer, trigger collider, zero velocity,
    /// upright rotation, parked sprite.
    /// </summary>
    public void carBack()
    {
        Debug.Log("hello");
        carRunningUpdate = false;
        gameObject.layer = 0;
        gameObject.GetComponent<CapsuleCollider2D>().isTrigger = true;
        rb.velocity = new Vector3(0f,0f,0f);
        gameObject.transform.localPosition = new Vector3(0f, 0f, -1f);
        gameObject.transform.rotation = Quaternion.identity;
        // ArrayList.Remove drops only the first entry equal to the boxed id, so each call removes
        // one of several running cars with the same id. An id that is not present is ignored.
        listOfCars.Remove(gameObject.GetComponent<carMergerController>().carId);
        gameObject.GetComponent<Image>().sprite = Realcar;

        // After 0.05 s rb is taken again from the car's own body (an object holds only one) and its
        // gravity set to zero, so the car does not fall in 2D.
        Invoke("carBody", 0.05f);
    }

    void trailRen()
    {
        gameObject.GetComponent<TrailRenderer>().enabled = true;
        // Sorting order 2 draws the trail above renderers with a lower order in the same sorting
        // layer.
        gameObject.GetComponent<TrailRenderer>().sortingOrder = 2;
    }

    /// <summary>
    /// Runs only while this car is dragged. The merged car takes the partner's slot: it is spawned
    /// at the partner's position, then parented to the partner's parent and set to the local point
    /// (0, 0, -1).
    /// </summary>
    void carsAreMatched() {
        print("cars Matched......"+AppController.otherCar.name);
        GameObject mergeCar = Instantiate(newCar, (AppController.otherCar.transform.position), Quaternion.identity);
        // flowerAdd reads the partner's position, so it must run while AppController.otherCar is
        // still set.
        flowerAdd();
        mergeCar.transform.parent = AppController.otherCar.transform.parent.transform;
        mergeCar.transform.localScale = new Vector3(1f, 1f, 0f);
        mergeCar.transform.localPosition = new Vector3(0f, 0f, -1f);

     

        // Both source cars leave the parking list and the merged car joins it before the sources
        // are destroyed.
        carParking.GetComponent<CarInstenciateController>().removeCarInParking(gameObject);
        carParking.GetComponent<CarInstenciateController>().removeCarInParking(AppController.otherCar);
        carParking.GetComponent<CarInstenciateController>().addCarsInParking(mergeCar);

        // Destroy is deferred to the end of the frame, so transform.position is still readable
        // below for the merge sound.
        Destroy(gameObject);
        Destroy(AppController.otherCar);
        AppController.otherCar = null;
        carMatched = false;
        checkClicked = false;


        GameObject carMergerSoundM = Instantiate(carMergerSound, transform.position, Quaternion.identity);
        // The sound object is removed after 2 s.
        Destroy(carMergerSoundM, 2);

        // The unlock check reads this car's carMergerController id. The saved list is written
        // after all parking changes.
        carUnlockPanel();
        carParking.GetComponent<CarInstenciateController>().updateCarsListInPrefs();

        // Points come from this component's own carId field, not from the carMergerController id
        // used for matching. Ids 1 to 30 add from 5 up to 644, so id 7 adds 12; any other id adds
        // nothing.
        if (carId == 1)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 5);
        }
        if (carId == 2)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 6);
        }
        if (carId == 3)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 7);
        }
        if (carId == 4)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 8);
        }
        if (carId == 5)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 9);
        }
        if (carId == 6)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 10);
        }
        if (carId == 7)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 12);
        }
        if (carId == 8)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 14);
        }
        if (carId == 9)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 16);
        }
        if (carId == 10)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 19);
        }
        if (carId == 11)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 22);
        }
        if (carId == 12)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 26);
        }
        if (carId == 13)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 31);
        }
        if (carId == 14)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 37);
        }
        if (carId == 15)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 44);
        }
        if (carId == 16)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 52);
        }
        if (carId == 17)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 62);
        }
        if (carId == 18)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 74);
        }
        if (carId == 19)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 88);
        }
        if (carId == 20)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 105);
        }
        if (carId == 21)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 126);
        }
        if (carId == 22)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 151);
        }
        if (carId == 23)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 181);
        }
        if (carId == 24)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 217);
        }
        if (carId == 25)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 260);
        }
        if (carId == 26)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 312);
        }
        if (carId == 27)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 374);
        }
        if (carId == 28)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 448);
        }
        if (carId == 29)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 537);
        }
        if (carId == 30)
        {
            PlayerPrefs.SetInt("LevelObtainPoint", PlayerPrefs.GetInt("LevelObtainPoint") + 644);
        }
    }

    void carUnlockPanel() {
        // UnLockedCar holds the highest id reached, and GetInt returns 0 when it is missing. For
        // example, if 4 is stored, merging two id 5 cars stores 5 and shows the panel's first
        // child, while a later id 5 merge only logs.
        if (PlayerPrefs.GetInt("UnLockedCar") < gameObject.GetComponent<carMergerController>().carId)
        {
            PlayerPrefs.SetInt("UnLockedCar", gameObject.GetComponent<carMergerController>().carId);

            carUnLockPanel.transform.GetChild(0).gameObject.SetActive(true);
        }
        else {
            Debug.Log("Do Nothing");
        }
    }
    
    void flowerAdd()
    {
        // Both effects appear at the partner car's position and are destroyed after one second.
        GameObject floweradd = Instantiate(flower, AppController.otherCar.transform.position, Quaternion.identity);
        GameObject clone= Instantiate(finishParticles, AppController.otherCar.transform.position, Quaternion.identity);
        Destroy(floweradd, 1);
        Destroy(clone, 1);
    }
}
