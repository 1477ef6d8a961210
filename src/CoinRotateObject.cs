/*
 * Spins a coin: Start clears its rotation and tips it 270 degrees about X, then Update turns it
 * about its local Z axis at 360 degrees per second.
 */
using UnityEngine;

public class CoinRotateObject : MonoBehaviour
{
    private Transform _transform;

    private Vector3 COIN_ROTATE = new Vector3(270, 0, 0);

	public void Start () 
	{
        _transform = transform;
        _transform.rotation = Quaternion.identity;
        _transform.Rotate(COIN_ROTATE);
	}
	
	public void Update ()
    {
        var deltaRotation = (360.0f * Time.deltaTime);
        _transform.Rotate(0, 0, deltaRotation);
	}
}
