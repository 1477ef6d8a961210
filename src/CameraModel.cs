/*
 * Holds camera state shared between components: a camera transform, a stored position and
 * rotation, preset positions per device, and a shake flag.
 */
using UnityEngine;

public class CameraModel
{
    public Transform lineManagerCamera;
    public Vector3 cameraPosition;
    public Quaternion cameraRotation;
    public Vector3 iPhone5CameraPosition = new Vector3(0, 22.53132f, -16.52565f);
    public Vector3 iPhone4CameraPosition = new Vector3(0, 22.5f, -16.51768f);
    public Vector3 iPadCameraPosition = new Vector3(0, 24.8f, -18.03027f);
    public bool canShake = true;
}
