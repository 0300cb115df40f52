/*
 * Drives the game from standard input: Start registers the two scene builders, resets the shared
 * input state and loads build index 0, then Main hands each line to Run until Player.quit is set
 * or input ends. Run turns a command into Input fields, SendMessage calls or a button callback,
 * then advances one frame through Step, which clears the one-frame mouse and key flags afterwards.
 * The pressed field carries the object under the pointer from a press to its release, so click,
 * drag and drop share it. Gameplay builds the gameplay scene in code, wiring each script's fields
 * to the objects it uses.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: registers the splash and gameplay scenes as the scene files lay them
/// out, loads scene 0 and runs the player loop on commands read one a line (see README).
/// </summary>
public static class Play
{
	/// <summary>
	/// The object that got OnMouseDown on the last press; it stays set across commands until
	/// Release clears it.
	/// </summary>
	static GameObject pressed;

	public static void Main()
	{
		Start();
		string line;
		// Player.quit is checked before reading, so a command that quits stops the loop without
		// consuming another line; ReadLine returning null at end of input also ends it.
		while (!Player.quit && (line = Console.ReadLine()) != null)
		{
			// Only ArgumentException is caught and printed: unknown commands, objects Find cannot
			// reach and key names Enum.Parse rejects. A FormatException from parsing or an
			// IndexOutOfRangeException from a missing argument is not caught here.
			try
			{
				Run(line);
			}
			catch (ArgumentException e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}

	public static void Start()
	{
		// Build index 0 is the splash scene and 1 the gameplay scene; Player.Load and
		// SceneManager.LoadScene pick the builder by this index.
		SceneManager.scenes = new Action[] { SplashScene, Gameplay };
		// Resetting the static state lets Start run again in the same process without a leftover
		// quit flag, held button, key or pressed object.
		Player.quit = false;
		Input.mouseButtonDown = false;
		Input.key = KeyCode.None;
		pressed = null;
		Player.Load(0);
	}

	/// <summary>Runs one command; each but wait and show is followed by one frame.</summary>
	public static void Run(string command)
	{
		// RemoveEmptyEntries collapses runs of spaces, so a blank line returns here and runs no
		// frame.
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		switch (words[0])
		{
			case "wait":
				// Seconds become whole frames at the current deltaTime: with 0.02, "wait 1" runs
				// 50 frames, and a wait under half a frame rounds to zero and runs none.
				int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime);
				for (int i = 0; i < frames && !Player.quit; i++)
				{
					Player.Frame();
				}
				return;
			case "show":
				// ToArray walks a snapshot of the list; only roots start a walk and Show recurses
				// into children, so each shown object prints once, indented under its parent.
				foreach (GameObject root in Player.objects.ToArray())
				{
					if (root.transform.parent == null)
					{
						Show(root, 0);
					}
				}
				return;
			case "tap":
				// tap calls onClick directly, with no pointer or collider test, and only when the
				// button is interactable.
				Button button = Find(words[1]).GetComponent<Button>();
				if (button.interactable)
				{
					button.onClick();
				}
				else
				{
					Console.WriteLine(words[1] + " is not interactable");
				}
				break;
			case "click":
				Press(words[1]);
				// The frame between press and release is the one where GetMouseButtonDown is true;
				// Run's final Step adds a second frame after OnMouseUp.
				Step();
				Release();
				break;
			case "drag":
				// drag presses without releasing: pressed keeps the object until a later drop, and
				// move commands in between only change Input.mousePosition, each followed by a
				// frame.
				Press(words[1]);
				break;
			case "move":
				Input.mousePosition = Find(words[1]).transform.position;
				break;
			case "drop":
				Release();
				break;
			case "touch":
			case "part":
				// Trigger contacts are raised by hand, since nothing tests overlaps: each object
				// receives the message with the other's collider, the first object before the
				// second.
				GameObject first = Find(words[1]), second = Find(words[2]);
				string message = words[0] == "touch" ? "OnTriggerEnter2D" : "OnTriggerExit2D";
				first.SendMessage(message, second.GetComponent<Collider2D>());
				second.SendMessage(message, first.GetComponent<Collider2D>());
				break;
			case "key":
				// The key lasts only for the frame Step runs after this command.
				Input.key = Enum.Parse<KeyCode>(words[1]);
				break;
			default:
				// Thrown before Step, so an unknown command runs no frame.
				throw new ArgumentException("unknown command: " + command);
		}
		Step();
	}

	static void Step()
	{
		Player.Frame();
		// Cleared after the frame, so a press or key is seen during that one frame only.
		Input.mouseButtonDown = false;
		Input.key = KeyCode.None;
	}

	/// <summary>An active object by name, or "name/i" for its i-th child.</summary>
	public static GameObject Find(string name)
	{
		// "Board/2" finds the active object Board and returns its third child, active or not; only
		// one level is parsed, so text after a second slash is ignored.
		string[] parts = name.Split('/');
		GameObject found = GameObject.Find(parts[0]);
		if (found == null)
		{
			throw new ArgumentException("no active object " + parts[0]);
		}
		if (parts.Length > 1)
		{
			int index = int.Parse(parts[1]);
			if (index >= found.transform.childCount)
			{
				throw new ArgumentException(parts[0] + " has no child " + index);
			}
			found = found.transform.GetChild(index).gameObject;
		}
		return found;
	}

	static void Press(string name)
	{
		// The hit test picks the collider within 0.5 units with the lowest z, a child before its
		// parent, which may be another object than the one named.
		Input.mousePosition = Find(name).transform.position;
		Input.mouseButtonDown = true;
		Collider2D hit = Physics2D.OverlapPoint(Input.mousePosition);
		pressed = hit == null ? null : hit.gameObject;
		if (pressed != null)
		{
			pressed.SendMessage("OnMouseDown");
		}
	}

	static void Release()
	{
		// The Contains check skips an object already removed from Player.objects by Destroy or a
		// scene load during the drag.
		if (pressed != null && Player.objects.Contains(pressed))
		{
			pressed.SendMessage("OnMouseUp");
		}
		pressed = null;
	}

	static void Show(GameObject shown, int depth)
	{
		// An inactive object is skipped with its whole subtree, the same objects GameObject.Find
		// cannot reach.
		if (!shown.activeSelf)
		{
			return;
		}
		// Two spaces per level of depth, then the Text in quotes, the sprite name in brackets, a
		// not-interactable mark and each Animator integer as name=value.
		string line = new string(' ', 2 * depth) + shown.name;
		Text text = shown.GetComponent<Text>();
		if (text != null)
		{
			line += " \"" + text.text + "\"";
		}
		Image image = shown.GetComponent<Image>();
		if (image != null && image.sprite != null)
		{
			line += " [" + image.sprite.name + "]";
		}
		Button button = shown.GetComponent<Button>();
		if (button != null && !button.interactable)
		{
			line += " (not interactable)";
		}
		Animator animator = shown.GetComponent<Animator>();
		if (animator != null)
		{
			foreach (var pair in animator.integers)
			{
				line += " " + pair.Key + "=" + pair.Value;
			}
		}
		Console.WriteLine(line);
		for (int i = 0; i < shown.transform.childCount; i++)
		{
			Show(shown.transform.GetChild(i).gameObject, depth + 1);
		}
	}

	static void SplashScene()
	{
		Make("Splash").AddComponent<Splash>();
	}

	/// <summary>The gameplay scene: the names that the scripts look up, wired as the Inspector would.</summary>
	static void Gameplay()
	{
		// Prefabs lie under an inactive root, so nothing updates or finds them.
		GameObject prefabs = Make("Prefabs");
		prefabs.SetActive(false);
		GameObject carGone = Make("CarGone", prefabs), flower = Make("Flower", prefabs);
		GameObject finishParticles = Make("FinishParticles", prefabs), mergeSound = Make("MergeSound", prefabs);
		GameObject spawnSound = Make("SpawnSound", prefabs), crossFinishLine = Make("CrossFinishLine", prefabs);
		GameObject mergedTile = Make("MergedTile", prefabs);
		// Cars are built from 30 down to 1 so that cars[n], which holds car n + 1, already exists
		// when car n is wired; newCar is null only for car 30.
		GameObject[] cars = new GameObject[30];
		for (int n = 30; n >= 1; n--)
		{
			// The RectTransform is added before SetParent, since it replaces the plain Transform
			// and must not lose a parent link.
			GameObject car = new GameObject("Car" + n);
			car.AddComponent<RectTransform>();
			car.transform.SetParent(prefabs.transform);
			car.tag = "Car";
			Sprite realCar = new Sprite { name = "Realcar" + n };
			car.AddComponent<Image>().sprite = realCar;
			car.AddComponent<Rigidbody2D>().gravityScale = 0f;
			car.AddComponent<CapsuleCollider2D>().isTrigger = true;
			car.AddComponent<TrailRenderer>().enabled = false;
			GameObject next = n < 30 ? cars[n] : null;
			DragController drag = car.AddComponent<DragController>();
			drag.carId = n;
			drag.newCar = next;
			drag.Realcar = realCar;
			drag.Runningcar = new Sprite { name = "Runningcar" + n };
			drag.carGone = carGone;
			drag.speed = 1000f;
			drag.flower = flower;
			drag.finishParticles = finishParticles;
			drag.carMergerSound = mergeSound;
			carMergerController merger = car.AddComponent<carMergerController>();
			merger.carId = n;
			merger.newCar = next;
			merger.flower = flower;
			merger.finishParticles = finishParticles;
			merger.carMergerSound = mergeSound;
			ScoreByCar score = car.AddComponent<ScoreByCar>();
			// Ten points per tier: car 5 scores 50.
			score.scoreByCar = 10 * n;
			score.finishParticles = finishParticles;
			score.crossFinishLine = crossFinishLine;
			cars[n - 1] = car;
		}

		Make("CoinConverter").AddComponent<coinConverter>();
		GameObject carParking = Make("CarParking");
		CarInstenciateController parking = carParking.AddComponent<CarInstenciateController>();
		carParking.AddComponent<CarSpawner>().Cars = new GameObject[] { cars[0], cars[0] };
		for (int i = 0; i < 10; i++)
		{
			// Slots lie 2 units apart along x, beyond the 0.5-unit hit radius of their neighbours,
			// so a click on Slot3 at x 6 hits only it.
			GameObject slot = Solid("Slot" + i, carParking, 2 * i, 0);
			slot.AddComponent<carBacController>();
			slot.AddComponent<ReCallCarsController>().parkingId = i;
		}
		parking.cars = cars;
		parking.carSpawnSound = spawnSound;

		Label("CarPanelButtonText", MakeButton("CarPanelButton", () => parking.carPurchase(0)));
		MakeButton("ShopButton", parking.carInstPanel).AddComponent<carPanelTrue>();
		parking.carPanelCloseButton = MakeButton("ShopClose", parking.carInstPanelClose);
		parking.carPanelCloseButton.SetActive(false);
		MakeButton("SpawnButton", parking.SpawnCar);
		parking.carPanel = Make("Shop");
		parking.carPanel.SetActive(false);
		for (int n = 1; n <= 30; n++)
		{
			// A fresh carid per iteration gives each Buy handler its own index; capturing n would
			// leave every handler sharing the loop variable.
			int carid = n - 1;
			GameObject entry = Make("ShopCar" + n, parking.carPanel);
			entry.AddComponent<carPurchase>().carid = carid;
			// The picture reuses the car's own sprite object, so both show the same Realcar name.
			Make("Picture" + n, entry).AddComponent<Image>().sprite = cars[carid].GetComponent<Image>().sprite;
			Label("Price" + n, MakeButton("Buy" + n, () => parking.carPurchase(carid), entry));
		}

		parking.coinsNumber = Label("CoinsText");
		parking.coinsNumberGamePlay = Label("CoinsTextGamePlay");
		Text scoreText = Label("ScoreText"), levelNumber = Label("LevelNumber"), levelPoint = Label("LevelPoint");
		parking.noCoinPanel = Panel("NoCoinPanel");
		parking.carPurchasedPanel = Panel("CarPurchasedPanel");
		parking.NoMoreParkingPanel = Panel("NoMoreParkingPanel");
		GameObject rateUsPanel = Panel("RateUsPanel"), backScorePanel = Panel("BackScorePanel");
		Make("CarUnLockPanel", Make("CarUnLockPanelGO")).SetActive(false);
		GameObject finishScore = Make("FinishScoreAnim");
		finishScore.AddComponent<Text>();
		finishScore.AddComponent<Animator>();
		Make("coinsAnim");
		// The three tagged targets sit 4 units apart at y 10, out of one another's hit radius.
		Solid("RacePath", null, 0, 10).tag = "racePath";
		Solid("FinishLine", null, 4, 10).tag = "finishPoint";
		Solid("Delete", null, 8, 10).tag = "delete";

		BackgroundScoreCaluculator background = Make("BackgroundScore").AddComponent<BackgroundScoreCaluculator>();
		background.rateUsPanel = rateUsPanel;
		background.backScorePanel = backScorePanel;
		Label("Title", backScorePanel);
		MakeButton("BackScoreClose", background.panelClose, backScorePanel);
		Label("BackScoreAmount", backScorePanel);
		Make("ScoreCalculator").AddComponent<ScoreCalculator>().scoreText = scoreText;
		LevelController level = Make("LevelController").AddComponent<LevelController>();
		level.LevelNumber = levelNumber;
		level.LevelPointText = levelPoint;

		SideBarController sideBar = Make("SideBar").AddComponent<SideBarController>();
		sideBar.sidebar = Make("Sidebar");
		sideBar.sidebar.AddComponent<Animator>();
		sideBar.rateUsPanel = rateUsPanel;
		sideBar.soundOn = new Sprite { name = "soundOn" };
		sideBar.soundOff = new Sprite { name = "soundOff" };
		MakeButton("SidebarButton", sideBar.AnimController);
		MakeButton("Sound", sideBar.soundController).AddComponent<Image>();
		MakeButton("RateButton", sideBar.RateUsPanel);
		MakeButton("RateClose", sideBar.RateUsPanelClose, rateUsPanel);
		Make("BgMusic").AddComponent<AudioSource>();
		Make("AdMob").AddComponent<GoogleMobileAdsDemoScript>();

		GameObject tiles = Make("Tiles", null, 0, -10);
		int[] tileIds = { 1, 1, 2 };
		for (int i = 0; i < 3; i++)
		{
			// TileA and TileB share id 1 and TileC has id 2.
			GameObject tile = Solid("Tile" + "ABC"[i], tiles, 2 * i, 0);
			GameManager manager = tile.AddComponent<GameManager>();
			manager.myid = tileIds[i];
			manager.tiles2 = mergedTile;
			tile.AddComponent<Animator>().enabled = false;
		}
		Solid("Bonus", null, 10, -10).AddComponent<carDestroy>();
		// Pusher gets no collider, so pointer tests never hit it.
		GameObject pusher = Make("Pusher", null, 12, -10);
		pusher.AddComponent<Rigidbody2D>();
		pusher.AddComponent<carForce>().speed = 10f;
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject made = new GameObject(name);
		if (parent != null)
		{
			made.transform.SetParent(parent.transform);
		}
		// Set after parenting, so x and y are relative to the parent.
		made.transform.localPosition = new Vector3(x, y, 0);
		return made;
	}

	/// <summary>An object with a collider, which the pointer and the trigger contacts find.</summary>
	static GameObject Solid(string name, GameObject parent, float x, float y)
	{
		GameObject made = Make(name, parent, x, y);
		made.AddComponent<CapsuleCollider2D>();
		return made;
	}

	static GameObject MakeButton(string name, Action onClick, GameObject parent = null)
	{
		GameObject made = Make(name, parent);
		// onClick is assigned, not added to, so each button has exactly one handler.
		made.AddComponent<Button>().onClick = onClick;
		return made;
	}

	static Text Label(string name, GameObject parent = null)
	{
		return Make(name, parent).AddComponent<Text>();
	}

	static GameObject Panel(string name)
	{
		GameObject made = Make(name);
		// Panels start hidden, so Find and Show skip them until SetActive(true).
		made.SetActive(false);
		return made;
	}
}
