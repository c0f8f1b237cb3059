/*
 * Mouse camera control that moves this object's transform and uses the main camera for raycasts
 * and viewport conversions. Pressing either button casts a ray along the camera's forward
 * direction, and the hit point becomes the orbit centre. Left drag pans. Right drag, or Alt with
 * left drag, orbits. The scroll wheel zooms.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    Camera cam;
    Vector3 pMousePos;
    bool rotateSet;
    Vector3 rotatePoint;

    void Start()
    {
        cam = Camera.main;
        rotateSet = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
        {
            pMousePos = Input.mousePosition;

            RaycastHit hit;
            if (Physics.Raycast(cam.transform.position, cam.transform.forward, out hit))
            {
                rotatePoint = hit.point;
                rotateSet = true;
            }
        }

        if (Input.GetMouseButton(0) || Input.GetMouseButton(1))
        {
            Vector3 mousePos = Input.mousePosition;
            // With a full-screen camera this turns the pixel drag into a fraction of the screen:
            // 192 px across a 1920 px screen gives x = 0.1, which Rotate turns into 12 degrees.
            Vector3 diff = cam.ScreenToViewportPoint(mousePos - pMousePos);
            if (Input.GetKey(KeyCode.LeftAlt) || Input.GetMouseButton(1))
            {
                Rotate(diff);
            }
            else
            {
                Translate(diff);
            }

            pMousePos = mousePos;
        }

        Zoom(Input.mouseScrollDelta.y);

        // && binds tighter than ||, so releasing the right button always clears the orbit point,
        // while a left release clears it only with Alt held.
        if (Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(0) && Input.GetKey(KeyCode.LeftAlt))
            rotateSet = false;
    }

    void Zoom(float distance)
    {
        transform.Translate(Vector3.forward * distance * 1.0f);
    }

    void Translate(Vector3 distance)
    {
        // Pan speed grows with distance from the world origin: at 10 units, a 0.1 drag moves 2
        // units against the mouse.
        float dist = transform.position.magnitude * 2.0f;
        transform.Translate(-distance * dist);
    }

    void Rotate(Vector3 distance)
    {
        if (!rotateSet)
        {
            // With no hit point, the orbit centre is 20 units ahead of the screen centre.
            rotatePoint = cam.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 20.0f));
        }

        float angle = 120.0f;

        transform.RotateAround(rotatePoint, transform.up, distance.x * angle);
        transform.RotateAround(rotatePoint, transform.right, -distance.y * angle);
        // Cancels roll so the horizon stays level after orbiting.
        transform.Rotate(0, 0, -transform.eulerAngles.z);
    }
}
