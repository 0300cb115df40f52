/*
 * Buys cars into the first empty parking slot, charging Score the current price and then raising
 * that price by a tenth. Bought cars are kept in carsInParking and mirrored into the Parking0 to
 * Parking9 keys by clearing and rewriting them after each attempt. Slot checks read this object's
 * children while cars are placed under CarParking's children, so both must list the slots in the
 * same order. Update redraws the score and car 1 price texts every frame through coinConverter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CarInstenciateController : MonoBehaviour
{
	public GameObject[] cars;
	public GameObject carParking;
	public GameObject carPanel;
	public GameObject carPanelCloseButton;


	public Text coinsNumber;
	public Text coinsNumberGamePlay;
	public GameObject noCoinPanel;
	public GameObject carPurchasedPanel;
	public GameObject NoMoreParkingPanel;
	public GameObject carSpawnSound;
	/// <summary>
	/// Shared with isParkingAvaible: with no slots, its loop doesn't run and the last stored value,
	/// true at first, is returned.
	/// </summary>
	bool status = true;

	ArrayList carsInParking = new ArrayList();
	void Start()
	{
		carParking = GameObject.Find("CarParking");
		// Car 1's price starts at 50 when it is unset or not positive.
		if (PlayerPrefs.GetInt("carPrice1") <= 0)
		{
			PlayerPrefs.SetInt("carPrice1", 50);

		}
	}
	// Update is called once per frame
	void Update()
	{
		coinsNumber.text = GameObject.Find("CoinConverter").transform.GetComponent<coinConverter>().CoinMaker(PlayerPrefs.GetInt("Score"));
		coinsNumberGamePlay.text = GameObject.Find("CoinConverter").transform.GetComponent<coinConverter>().CoinMaker(PlayerPrefs.GetInt("Score"));
		GameObject.Find("CarPanelButtonText").gameObject.GetComponent<Text>().text = GameObject.Find("CoinConverter").transform.GetComponent<coinConverter>().CoinMaker(PlayerPrefs.GetInt("carPrice1"));
	}
	public void carInstPanel()
	{
		carPanel.SetActive(true);
		carPanelCloseButton.SetActive(true);
	}
	public void carInstPanelClose()
	{
		carPanel.SetActive(false);
		carPanelCloseButton.SetActive(false);
	}
	public void SpawnCar()
	{
		isParkingAvaible();
		for (int i = 0; i < carParking.transform.childCount; i++)
		{
			// The first empty slot gets a random prefab; if every slot is full, nothing is
			// spawned.
			if (this.transform.GetChild(i).childCount == 0)
			{
				GameObject carClone = Instantiate(cars[Random.Range(0, cars.Length)], carParking.transform.GetChild(i).transform.position, Quaternion.identity);
				carClone.transform.parent = carParking.transform.GetChild(i);
				carClone.transform.localScale = new Vector3(1, 1, 0);
				break;
			}
		}
	}
	private bool isParkingAvaible()
	{
		for (int i = 0; i < this.transform.childCount; i++)
		{
			if (this.transform.GetChild(i).childCount == 0)
			{
				status = true;
				break;
			}
			else
				status = false;
		}
		return status;
	}
	public void carPurchase(int carID)
	{
		if (isParkingAvaible())
		{
			for (int i = 0; i < carParking.transform.childCount; i++)
			{
				// The sound is created before the coin check, so it plays even when the purchase
				// is refused, and it is destroyed after two seconds.
				if (this.transform.GetChild(i).childCount == 0)
				{
					GameObject soundObject = Instantiate(carSpawnSound, carParking.transform.GetChild(i).transform.position, Quaternion.identity);
					Destroy(soundObject, 2f);
					carPurchase_If_EnoughCoins(carID, i);
					break;
				}
			}
			// The saved list is rewritten even when the purchase was refused, which leaves it
			// unchanged.
			updateCarsListInPrefs();
		}
		else
		{
			NoMoreParkingPanel.SetActive(true);
			StartCoroutine(hideNoMoreParkingPanel());
		}
	}

	private void carPurchase_If_EnoughCoins(int CarId, int loopId)
	{
		// Price keys are one-based: carID 0 reads carPrice1.
		int iCarId = CarId + 1;
		if (PlayerPrefs.GetInt("Score") >= PlayerPrefs.GetInt("carPrice" + iCarId))
		{
			PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - PlayerPrefs.GetInt("carPrice" + iCarId));
			int carPrice = PlayerPrefs.GetInt("carPrice" + iCarId);
			// A tenth is added with integer division: 50 becomes 55, then 60, then 66.
			int priceToCarry = carPrice + (carPrice / 10);
			PlayerPrefs.SetInt("carPrice" + iCarId, priceToCarry);
			GameObject carClone = Instantiate(cars[CarId], carParking.transform.GetChild(loopId).transform.position, Quaternion.identity);
			carClone.transform.parent = carParking.transform.GetChild(loopId);
			carClone.transform.localScale = new Vector3(1, 1, 0);
			carPurchasedPanel.SetActive(true);
			addCarsInParking(carClone);
			StartCoroutine(hideCarPurchasedPanel());
		}
		else
		{
			noCoinPanel.SetActive(true);
			StartCoroutine(hideNoCoinPanel());
			Debug.Log("No More Coins Left");
		}
	}
	public void addCarsInParking(GameObject car)
	{
		carsInParking.Add(car);
	}

	public void removeCarInParking(GameObject car)
	{
		carsInParking.Remove(car);
	}
	public void updateCarsListInPrefs()
	{
		removeAllCarsInPrefs();
		addCarsInPrefs();
		print("Update is working" + "");
	}

	private void addCarsInPrefs()
	{
		for (int i = 0; i < carsInParking.Count; i++)
		{
			GameObject car = carsInParking[i] as GameObject;
			// Each key gets the carId from that car's carMergerController, in purchase order.
			PlayerPrefs.SetInt("Parking" + i, car.GetComponent<carMergerController>().carId);

		}
	}

	private void removeAllCarsInPrefs()
	{
		// Only Parking0 to Parking9 are cleared before the rewrite.
		for (int i = 0; i < 10; i++)
		{
			if (PlayerPrefs.HasKey("Parking" + i))
			{
				PlayerPrefs.DeleteKey("Parking" + i);
			}
		}
	}

	IEnumerator hideNoCoinPanel()
	{
		yield return new WaitForSeconds(2);
		noCoinPanel.SetActive(false);
	}
	IEnumerator hideCarPurchasedPanel()
	{
		yield return new WaitForSeconds(2);
		carPurchasedPanel.SetActive(false);

	}
	IEnumerator hideNoMoreParkingPanel()
	{
		yield return new WaitForSeconds(2);
		NoMoreParkingPanel.SetActive(false);
	}
}
