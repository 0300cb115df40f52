/*
 * When the collider is clicked while IsCarOnTrack is set, takes the car in the first child off the
 * track: drops its carId from DragController.listOfCars, destroys the second child, halts and
 * recentres it, and swaps in the Realcar sprite. massBody then restores normal angular drag a
 * second later.
 */
using System.Collections.Generic;
using UnityEngine;

public class carBacController : MonoBehaviour
{
    public bool IsCarOnTrack;
    private float timer;

    private void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && IsCarOnTrack)
        {
            {
                Debug.Log("onTrack");
                DragController.listOfCars.Remove(transform.GetChild(0).GetComponent<carMergerController>().carId);
                Destroy(transform.GetChild(1).gameObject);
                transform.GetChild(0).GetComponent<DragController>().carRunningUpdate = false;
                transform.GetChild(0).GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 0f, 0f);
                transform.GetChild(0).rotation = Quaternion.identity;
                transform.GetChild(0).localPosition = new Vector3(0f, 0f, -1f);
                // This heavy drag holds the car still while it settles, and massBody drops it back
                // to 1.
                transform.GetChild(0).GetComponent<Rigidbody2D>().angularDrag = 100f;
                transform.GetChild(0).GetComponent<CapsuleCollider2D>().isTrigger = true;
                transform.GetChild(0).gameObject.layer = 0;
                transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Image>().sprite = transform.GetChild(0)
                    .gameObject.GetComponent<DragController>().Realcar;
                transform.GetChild(0).gameObject.GetComponent<TrailRenderer>().enabled = false;

                IsCarOnTrack = false;
                // Invoke looks the method up by name, so renaming massBody silently stops the
                // reset.
                Invoke("massBody", 1f);
            }
        }
    }

    private void massBody()
    {
        transform.GetChild(0).GetComponent<Rigidbody2D>().angularDrag = 1f;
    }
}
