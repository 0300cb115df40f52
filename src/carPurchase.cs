/*
 * Keeps one shop entry's buy button in step with the saved coin balance. Every frame, carid picks
 * one of thirty per-car routines. Each routine reads that car's price from PlayerPrefs, first
 * writing a default price if the stored one is zero or negative. It then enables the button only
 * when the saved "Score" is at least that price, and shows the price on the button's label as
 * formatted by the coinConverter on the object named "CoinConverter". State is shared only through
 * the PlayerPrefs keys "Score" and "carPriceN", so any change to them elsewhere shows up on the
 * next frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One instance is meant per shop entry, each with its own carid. The shown code only reads "Score"
/// and never writes it or deducts a price. It only writes the price keys when they hold no positive
/// value.
/// </summary>
public class carPurchase : MonoBehaviour {

	/// <summary>
	/// Zero-based car index, public so it can be set from outside. Value n selects the routine and
	/// key with suffix n+1, so carid 0 uses "carPrice1" and carid 29 uses "carPrice30". A value
	/// below 0 or above 29 matches no branch, so Update does nothing and the button keeps whatever
	/// interactable state and label it last had.
	/// </summary>
	public int carid;

	// Update is called once per frame
	void Update () {

		// The check runs every frame instead of once, so the button follows Score and price
		// changes with no event wiring. The chain is a plain index-to-routine mapping with no
		// default branch.
		if (carid == 0) {
			car1();
		}else if (carid == 1) {
			car2();
		}else if (carid == 2) {
			car3();
		}else if (carid == 3) {
			car4();
		}else if (carid == 4) {
			car5();
		}else if (carid == 5) {
			car6();
		}else if (carid == 6) {
			car7();
		}else if (carid == 7) {
			car8();
		}else if (carid == 8) {
			car9();
		}else if (carid == 9) {
			car10();
		}else if (carid == 10) {
			car11();
		}else if (carid == 11) {
			car12();
		}else if (carid == 12) {
			car13();
		}else if (carid == 13) {
			car14();
		}else if (carid == 14) {
			car15();
		}else if (carid == 15) {
			car16();
		}else if (carid == 16) {
			car17();
		}else if (carid == 17) {
			car18();
		}else if (carid == 18) {
			car19();
		}else if (carid == 19) {
			car20();
		}else if (carid == 20) {
			car21();
		}else if (carid == 21) {
			car22();
		}else if (carid == 22) {
			car23();
		}else if (carid == 23) {
			car24();
		}else if (carid == 24) {
			car25();
		}else if (carid == 25) {
			car26();
		}else if (carid == 26) {
			car27();
		}else if (carid == 27) {
			car28();
		}else if (carid == 28) {
			car29();
		}else if (carid == 29) {
			car30();
		}

	}

    /// <summary>
    /// Handles carid 0. All thirty carN routines repeat the same three steps and differ only in key
    /// suffix and default price, so any change to the gating or label logic has to be made in each
    /// of them.
    /// </summary>
    void car1 () {
		// PlayerPrefs.GetInt returns 0 for a key that was never set, so the first frame on a new
		// device writes the default of 50. Once a positive price is stored it is never overwritten
		// here, so editing a default literal only affects devices whose stored value is still zero
		// or negative.
		if (PlayerPrefs.GetInt ("carPrice1") <= 0) {
			PlayerPrefs.SetInt ("carPrice1", 50);
		}
		// The test is strict less-than. With price 50, a Score of 49 disables the button, while 50
		// or more enables it, so an exact balance counts as affordable. The price is read again
		// after seeding, so a freshly written default is what gets compared.
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice1")) {
			// Child index 1 of this object must be the buy button. If the hierarchy is reordered,
			// GetChild returns another object or fails on a missing index, and GetComponent can
			// come back null.
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		// The label is the Text on the button's own first child. The price is passed through
		// CoinMaker on the coinConverter component of the scene object named "CoinConverter",
		// which must exist whenever this runs. Both the lookup and the text assignment repeat
		// every frame, even when nothing has changed.
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice1"));
	}

    /// <summary>
    /// Handles carid 1, with a default of 100, twice car1's. From car1 through car26 each default
    /// is double the one before, 50 × 2^(n−1).
    /// </summary>
    void car2 () {
		if (PlayerPrefs.GetInt ("carPrice2") <= 0) {
			PlayerPrefs.SetInt ("carPrice2", 100);
		}
		// Worked case: a Score of 150 against a stored price of 100 is not less, so the button is
		// enabled. A Score of 99 disables it.
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice2")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice2"));
	}

    /// <summary>
    /// Handles carid 2, with a default of 200. The default only applies while "carPrice3" holds 0
    /// or less.
    /// </summary>
    void car3 () {
		if (PlayerPrefs.GetInt ("carPrice3") <= 0) {
			PlayerPrefs.SetInt ("carPrice3", 200);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice3")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice3"));
	}

    /// <summary>
    /// Handles carid 3, with a default of 400.
    /// </summary>
    void car4 () {
		if (PlayerPrefs.GetInt ("carPrice4") <= 0) {
			PlayerPrefs.SetInt ("carPrice4", 400);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice4")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice4"));
	}

    /// <summary>
    /// Handles carid 4, with a default of 800.
    /// </summary>
    void car5 () {
		if (PlayerPrefs.GetInt ("carPrice5") <= 0) {
			PlayerPrefs.SetInt ("carPrice5", 800);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice5")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice5"));
	}

    /// <summary>
    /// Handles carid 5, with a default of 1600. A positive value already stored under "carPrice6"
    /// wins over this literal.
    /// </summary>
    void car6 () {
		if (PlayerPrefs.GetInt ("carPrice6") <= 0) {
			PlayerPrefs.SetInt ("carPrice6", 1600);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice6")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice6"));
	}

    /// <summary>
    /// Handles carid 6, with a default of 3200.
    /// </summary>
    void car7 () {
		if (PlayerPrefs.GetInt ("carPrice7") <= 0) {
			PlayerPrefs.SetInt ("carPrice7", 3200);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice7")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice7"));
	}

    /// <summary>
    /// Handles carid 7, with a default of 6400.
    /// </summary>
    void car8 () {
		if (PlayerPrefs.GetInt ("carPrice8") <= 0) {
			PlayerPrefs.SetInt ("carPrice8", 6400);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice8")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice8"));
	}

    /// <summary>
    /// Handles carid 8, with a default of 12800.
    /// </summary>
    void car9 () {
		if (PlayerPrefs.GetInt ("carPrice9") <= 0) {
			PlayerPrefs.SetInt ("carPrice9", 12800);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice9")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice9"));
	}

    /// <summary>
    /// Handles carid 9, with a default of 25600, which is 50 × 2^9.
    /// </summary>
    void car10 () {
		if (PlayerPrefs.GetInt ("carPrice10") <= 0) {
			PlayerPrefs.SetInt ("carPrice10", 25600);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice10")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice10"));
	}

    /// <summary>
    /// Handles carid 10, with a default of 51200.
    /// </summary>
    void car11 () {
		if (PlayerPrefs.GetInt ("carPrice11") <= 0) {
			PlayerPrefs.SetInt ("carPrice11", 51200);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice11")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice11"));
	}

    /// <summary>
    /// Handles carid 11, with a default of 102400.
    /// </summary>
    void car12 () {
		if (PlayerPrefs.GetInt ("carPrice12") <= 0) {
			PlayerPrefs.SetInt ("carPrice12", 102400);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice12")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice12"));
	}

    /// <summary>
    /// Handles carid 12, with a default of 204800.
    /// </summary>
    void car13 () {
		if (PlayerPrefs.GetInt ("carPrice13") <= 0) {
			PlayerPrefs.SetInt ("carPrice13", 204800);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice13")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice13"));
	}

    /// <summary>
    /// Handles carid 13, with a default of 409600.
    /// </summary>
    void car14 () {
		if (PlayerPrefs.GetInt ("carPrice14") <= 0) {
			PlayerPrefs.SetInt ("carPrice14", 409600);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice14")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice14"));
	}

    /// <summary>
    /// Handles carid 14, with a default of 819200.
    /// </summary>
    void car15 () {
		if (PlayerPrefs.GetInt ("carPrice15") <= 0) {
			PlayerPrefs.SetInt ("carPrice15", 819200);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice15")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice15"));
	}

    /// <summary>
    /// Handles carid 15, with a default of 1638400, which is 50 × 2^15.
    /// </summary>
    void car16 () {
		if (PlayerPrefs.GetInt ("carPrice16") <= 0) {
			PlayerPrefs.SetInt ("carPrice16", 1638400);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice16")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice16"));
	}

    /// <summary>
    /// Handles carid 16, with a default of 3276800.
    /// </summary>
    void car17 () {
		if (PlayerPrefs.GetInt ("carPrice17") <= 0) {
			PlayerPrefs.SetInt ("carPrice17", 3276800);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice17")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice17"));
	}

    /// <summary>
    /// Handles carid 17, with a default of 6553600.
    /// </summary>
    void car18 () {
		if (PlayerPrefs.GetInt ("carPrice18") <= 0) {
			PlayerPrefs.SetInt ("carPrice18", 6553600);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice18")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice18"));
	}

    /// <summary>
    /// Handles carid 18, with a default of 13107200.
    /// </summary>
    void car19 () {
		if (PlayerPrefs.GetInt ("carPrice19") <= 0) {
			PlayerPrefs.SetInt ("carPrice19", 13107200);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice19")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice19"));
	}

    /// <summary>
    /// Handles carid 19, with a default of 26214400.
    /// </summary>
    void car20 () {
		if (PlayerPrefs.GetInt ("carPrice20") <= 0) {
			PlayerPrefs.SetInt ("carPrice20", 26214400);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice20")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice20"));
	}

    /// <summary>
    /// Handles carid 20, with a default of 52428800.
    /// </summary>
    void car21 () {
		if (PlayerPrefs.GetInt ("carPrice21") <= 0) {
			PlayerPrefs.SetInt ("carPrice21", 52428800);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice21")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice21"));
	}

    /// <summary>
    /// Handles carid 21, with a default of 104857600.
    /// </summary>
    void car22 () {
		if (PlayerPrefs.GetInt ("carPrice22") <= 0) {
			PlayerPrefs.SetInt ("carPrice22", 104857600);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice22")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice22"));
	}

    /// <summary>
    /// Handles carid 22, with a default of 209715200.
    /// </summary>
    void car23 () {
		if (PlayerPrefs.GetInt ("carPrice23") <= 0) {
			PlayerPrefs.SetInt ("carPrice23", 209715200);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice23")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice23"));
	}

    /// <summary>
    /// Handles carid 23, with a default of 419430400.
    /// </summary>
    void car24 () {
		if (PlayerPrefs.GetInt ("carPrice24") <= 0) {
			PlayerPrefs.SetInt ("carPrice24", 419430400);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice24")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice24"));
	}

    /// <summary>
    /// Handles carid 24, with a default of 838860800.
    /// </summary>
    void car25 () {
		if (PlayerPrefs.GetInt ("carPrice25") <= 0) {
			PlayerPrefs.SetInt ("carPrice25", 838860800);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice25")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice25"));
	}

    /// <summary>
    /// Handles carid 25, with a default of 1677721600, which is 50 × 2^25 and the largest default
    /// in the class. It still fits under int.MaxValue, 2147483647, since PlayerPrefs.SetInt stores
    /// a 32-bit int.
    /// </summary>
    void car26 () {
		if (PlayerPrefs.GetInt ("carPrice26") <= 0) {
			PlayerPrefs.SetInt ("carPrice26", 1677721600);
		}
		// The Score read here is also a 32-bit int, so this button can only become interactable
		// once Score reaches at least 1677721600.
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice26")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice26"));
	}

    /// <summary>
    /// Handles carid 26, with a default of 335544320, which is 5 × 2^26. Each button is gated only
    /// by its own car's price, so how prices compare across cars has no effect on this logic.
    /// </summary>
    void car27 () {
		if (PlayerPrefs.GetInt ("carPrice27") <= 0) {
			PlayerPrefs.SetInt ("carPrice27", 335544320);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice27")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice27"));
	}

    /// <summary>
    /// Handles carid 27, with a default of 671088640, which is 5 × 2^27.
    /// </summary>
    void car28 () {
		if (PlayerPrefs.GetInt ("carPrice28") <= 0) {
			PlayerPrefs.SetInt ("carPrice28", 671088640);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice28")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice28"));
	}

    /// <summary>
    /// Handles carid 28, with a default of 1342177280, which is 5 × 2^28.
    /// </summary>
    void car29 () {
		if (PlayerPrefs.GetInt ("carPrice29") <= 0) {
			PlayerPrefs.SetInt ("carPrice29", 1342177280);
		}
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice29")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice29"));
	}

	/// <summary>
	/// Handles carid 29, the highest index Update dispatches. Its default is 268435456, which is
	/// 2^28.
	/// </summary>
	void car30 () {
		if (PlayerPrefs.GetInt ("carPrice30") <= 0) {
			PlayerPrefs.SetInt ("carPrice30", 268435456);
		}
		// Same strict comparison as the other routines. For example, a Score of 268435455 against
		// the default price leaves the button disabled.
		if (PlayerPrefs.GetInt ("Score") < PlayerPrefs.GetInt ("carPrice30")) {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		} else {
			gameObject.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		};
		// This is the last of the thirty label writes. As in every routine, the text shows the
		// stored price for this car, whether it was just seeded or written earlier.
		gameObject.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = GameObject.Find ("CoinConverter").transform.GetComponent<coinConverter> ().CoinMaker (PlayerPrefs.GetInt ("carPrice30"));
	}

}
