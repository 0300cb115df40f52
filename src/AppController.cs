using UnityEngine;

/// <summary>
/// What the scripts share between objects: the tile tapped first (GameManager) and the car last
/// touched while dragging (DragController, carMergerController).
/// </summary>
public class AppController
{
	public static GameObject firstCar;
	public static GameObject otherCar;
}
