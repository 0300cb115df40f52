/*
 * Start places one instance of each Cars prefab under the child with the same index, so there must
 * be at least as many children as prefabs.
 */
using UnityEngine;

public class CarSpawner : MonoBehaviour
{
	public GameObject[] Cars;
	public GameObject[] backButtons;

    // Use this for initialization
    void Start ()
    {
		for (int i = 0; i < Cars.Length; i++)
		{
			GameObject goCar = Instantiate(Cars[i], transform.position, Quaternion.identity);
			goCar.transform.parent = gameObject.transform.GetChild(i).transform;
			goCar.transform.localScale = new Vector3(1, 1, 0);
			goCar.transform.localPosition = new Vector3(0, 0, -1);
		}
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
