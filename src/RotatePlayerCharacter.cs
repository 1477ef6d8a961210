/*
 * Turns this object about its local z axis while a single touch drags across the screen. The drag
 * must begin with the UI camera's last hit on this object, and rotation follows the horizontal
 * finger movement at 0.4 degrees per pixel.
 */
using UnityEngine;

public class RotatePlayerCharacter : MonoBehaviour
{
    /// <summary>
    /// Latch that keeps the rotation going for the rest of a drag once it has started on this
    /// object.
    /// </summary>
    private bool startRotate = false;
    private float speed = 0.4f;
    private Vector3 lastMousePosition = Vector3.zero;

    public void Update()
    {
        TouchDrag();
    }

    private void TouchDrag()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
            // After the drag starts, rotation continues even if the finger leaves the object.
            if (UICamera.lastHit.transform == transform && startRotate == false)
            {
                startRotate = true;
            }
            if (startRotate == true)
            {
                 // The sign is flipped, so moving 10 pixels right rotates by -4 degrees.
                 float rotate = -touchDeltaPosition.x * speed;
                 Vector3 rotation = new Vector3(0f, 0f, rotate);
                 transform.Rotate(rotation);
            }
        }
        else
        {
            // Any frame without a moving touch ends the drag, including a finger held still. The
            // next drag has to hit the object again.
            startRotate = false;
        }
    }

    private void MouseDrag()
    {
        if (Input.GetButton("Fire1"))
        {
            Vector3 mouseDelta = Input.mousePosition - lastMousePosition;
            float rotate = -mouseDelta.x * speed;
            Vector3 rotation = new Vector3(0f, 0f, rotate);
            transform.Rotate(rotation);
            lastMousePosition = Input.mousePosition;
        }
    }
}
