using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// On the camera: a two-finger pinch zooms the picture between its normal size and a closer one;
/// one finger pans it while zoomed in.
/// </summary>
public class CameraZoom : MonoBehaviour
{
    public float maxZoom = 2.5f;
    public float zoomOutTime = 0.3f;
    Camera cam;
    float normalSize;
    Vector3 normalPosition;

    void Awake()
    {
        cam = GetComponent<Camera>();
        normalSize = cam.orthographicSize;
        normalPosition = transform.position;
    }

    void Update()
    {
        if (Input.touchCount == 2)
        {
            Touch a = Input.GetTouch(0), b = Input.GetTouch(1);
            float before = Vector2.Distance(a.position - a.deltaPosition, b.position - b.deltaPosition);
            float now = Vector2.Distance(a.position, b.position);
            Variables.isZooming = true;
            if (now > 0f)
                SetView(cam.orthographicSize * before / now, transform.position);
        }
        else if (Input.touchCount == 1 && Variables.isZoomedIn && Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            // The flag stays up until the finger is gone, so lifting it does not count as a tap.
            Variables.isMovingZoomedImage = true;
            Vector2 move = Input.GetTouch(0).deltaPosition * (2f * cam.orthographicSize / Screen.height);
            SetView(cam.orthographicSize, transform.position - (Vector3)move);
        }
        else if (Input.touchCount == 0)
        {
            Variables.isZooming = Variables.isMovingZoomedImage = false;
        }
    }

    /// <summary>
    /// Keeps the view inside the picture seen at the normal size.
    /// </summary>
    void SetView(float size, Vector3 position)
    {
        cam.orthographicSize = Mathf.Clamp(size, normalSize / maxZoom, normalSize);
        float marginY = normalSize - cam.orthographicSize;
        float marginX = marginY * Screen.width / Screen.height;
        transform.position = new Vector3(
            Mathf.Clamp(position.x, normalPosition.x - marginX, normalPosition.x + marginX),
            Mathf.Clamp(position.y, normalPosition.y - marginY, normalPosition.y + marginY),
            normalPosition.z);
        Variables.isZoomedIn = cam.orthographicSize < normalSize;
    }

    public void StartZoomingOut(Action onZoomedOut)
    {
        StartCoroutine(ZoomOut(onZoomedOut));
    }

    IEnumerator ZoomOut(Action onZoomedOut)
    {
        float startSize = cam.orthographicSize;
        Vector3 startPosition = transform.position;
        for (float t = 0f; t < zoomOutTime; t += Time.deltaTime)
        {
            cam.orthographicSize = Mathf.Lerp(startSize, normalSize, t / zoomOutTime);
            transform.position = Vector3.Lerp(startPosition, normalPosition, t / zoomOutTime);
            yield return null;
        }
        cam.orthographicSize = normalSize;
        transform.position = normalPosition;
        Variables.isZoomedIn = false;
        onZoomedOut();
    }
}
