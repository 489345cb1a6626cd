/*
 * Spins its object about its local up axis at 200 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class CoinRotate : MonoBehaviour 
{

    void Update ()
    {
		transform.Rotate (Vector3.up, 200 * Time.deltaTime);
	}
}
