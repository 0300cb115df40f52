/*
 * Pairs clicked tiles. Every instance checks its own collider in Update, so only the clicked tile
 * acts. The first click stores the tile in AppController.firstCar, clicking the same tile again
 * clears it, and clicking a different tile compares the two myid values.
 */
using UnityEngine;
public class GameManager : MonoBehaviour {
	public int myid;

	public GameObject tiles1;
	public GameObject tiles2;
	public GameObject[] tile;
	GameObject secondTile;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			if (AppController.firstCar == null) {
				AppController.firstCar = gameObject;
			} 
			else if( Utility.isClicked_2D(GetComponent<Collider2D>())==(AppController.firstCar.GetComponent<Collider2D>() != null))
			{
				secondTile = gameObject;
				if(AppController.firstCar == secondTile) {
					AppController.firstCar = null;
				}
				else if (AppController.firstCar != secondTile) {
					// Equal myid replaces both tiles with a tiles2 in this object's parent and
					// clears the selection. Different ids restart both animators from time 0.
					if (AppController.firstCar.GetComponent<GameManager> ().myid == secondTile.GetComponent<GameManager> ().myid) {
						NewTileForTwo_Fun ();
					} 
					else {
					
						AppController.firstCar.GetComponent<Animator> ().SetTime (0);
						secondTile.GetComponent<Animator> ().SetTime (0);
						AppController.firstCar.GetComponent<Animator> ().enabled = true;
						secondTile.GetComponent<Animator> ().enabled = true;
						
					}

				}
			}
		}
	}
	void NewTileSpawn_Fun()
	{
		for (int i = 0; i < 1; i++) {
			// Random.Range with ints excludes the upper bound, so index always picks an existing
			// entry of tile. The loop body runs once.
			int index = Random.Range (0,tile.Length);
			Vector3 newPoss = AppController.firstCar.transform.position;
			GameObject tileClone = Instantiate(tile[index],newPoss, Quaternion.identity);
			tileClone.transform.localScale = new Vector3 (1f,1f,0f);
			tileClone.transform.SetParent(AppController.firstCar.transform.parent.transform);
			tileClone.transform.parent.GetComponent<Animator> ().enabled = true;
			Destroy(AppController.firstCar);
			Destroy(secondTile);
			AppController.firstCar = null;
		}
	}
	void NewTileForTwo_Fun()
	{
		// secondTile.GetComponent<GameManager>().transform is secondTile's own transform, so the
		// new tile appears where the second tile was.
		GameObject tileClone = Instantiate(tiles2,secondTile.GetComponent<GameManager> ().transform.position, Quaternion.identity);
		tileClone.transform.parent = secondTile.transform.parent.transform;
		Destroy(AppController.firstCar);
		Destroy(secondTile);
		// Clearing the selection makes the next click start a new pair.
		AppController.firstCar = null;
	}
}
