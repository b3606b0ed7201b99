/*
 * Rotates its object every frame from the cross-platform "Mouse X" and "Mouse Y" axes, turning
 * about Vector3.up for horizontal motion and Vector3.right for vertical motion. It does nothing
 * while exactly two touches are down.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Rotate : MonoBehaviour
{
    private float Mx, My, yaw, pitch;
    public float speed = 1.0f;
    public float speedH = 2.0f;
    public float speedV = 2.0f;
    public float miny = 90.0f;
    public float maxy = -90.0f;
    private float rotSpeed = 2.0f;

    // Use this for initialization
    private void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount == 2)
            return;
        Mx = CrossPlatformInputManager.GetAxis("Mouse X");
        My = CrossPlatformInputManager.GetAxis("Mouse Y");

        // Called directly here on every frame, so rotation follows the axes whether or not a drag
        // is in progress.
        OnMouseDrag();
    }

    void OnMouseDrag()
    {
        // The axis value is scaled by rotSpeed and converted to radians: an axis value of 1 gives
        // 2 × 0.01745 ≈ 0.035.
        float rotX = Mx * rotSpeed * Mathf.Deg2Rad;
        float rotY = My * rotSpeed * Mathf.Deg2Rad;

        transform.RotateAround(Vector3.up, -rotX);
        transform.RotateAround(Vector3.right, rotY);
    }

    void OnMouseDrag2()
    {
        float rotX = Mx;
        float rotY = My;

        // Only the dominant axis turns the object, by a fixed rotSpeed × deltaTime degrees; equal
        // magnitudes turn nothing.
        if (Mathf.Abs(rotX) > Mathf.Abs(rotY))
        {

            if (rotX > 0)
            {
                transform.Rotate(Vector3.up, -rotSpeed * Time.deltaTime);
            }
            else
            {
                transform.Rotate(Vector3.up, rotSpeed * Time.deltaTime);
            }

        }

        if (Mathf.Abs(rotX) < Mathf.Abs(rotY))
        {

            if (rotY < 0)
            {
                transform.Rotate(Vector3.right, -rotSpeed * Time.deltaTime);
            }
            else
            {
                transform.Rotate(Vector3.right, rotSpeed * Time.deltaTime);
            }

        }


        float halfRotMin = -60.0f;
        float halfRotMax = 60.0f;
        Vector3 EulerAngles = transform.localRotation.eulerAngles;
        EulerAngles.x = Mathf.Clamp(EulerAngles.x, halfRotMin, halfRotMax);
        transform.localRotation = Quaternion.Euler(EulerAngles);
    }
}
