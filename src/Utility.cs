using UnityEngine;

public class Utility
{
	/// <summary>
	/// True on the frame the mouse button goes down when this collider is the one under the pointer.
	/// </summary>
	public static bool isClicked_2D(Collider2D collider)
	{
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			return Physics2D.OverlapPoint(point) == collider;
		}
		return false;
	}
}
