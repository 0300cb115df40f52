/*
 * Removes its own GameObject as soon as it is clicked.
 */
using UnityEngine;

public class carDestroy : MonoBehaviour
{
    void OnMouseDown ()
    {
        Destroy(gameObject);
    }
}
