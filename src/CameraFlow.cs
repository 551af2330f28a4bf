/*
 * Moves and zooms a camera from a private clock that starts near 1.5 s and grows by frame time. In
 * fixed windows it copies the target's x position, and in others it eases Camera.main's
 * orthographic size between 10, 14 and 18. Each ease keeps its own seconds counter, which starts
 * counting the first frame its window is entered. The blocks run in order, so the last size
 * written in a frame is the one shown.
 */
using UnityEngine;

public class CameraFlow : MonoBehaviour
{
    public float CurrentTime;
    float TotalTime;
    public GameObject targetObject;
    float distanceToTarget;
    float t = 0;
    float t1 = 0;
    float t2 = 0;
    float t3 = 0;
    float t4 = 0;
    float t5 = 0; float t6 = 0;
    public float myTime;
    float timeDiffrence = 1.5f;
    float speed = 15f;
    public static bool flag = false;
    void Start()
    {
        distanceToTarget = transform.position.x - targetObject.transform.position.x;

    }

    // Update is called once per frame
    void Update()
    {
        TotalTime = TotalTime + Time.deltaTime;
        // The clock leads the summed frame time by 1.5 s, so each threshold is reached 1.5 s of
        // play earlier than its number.
        CurrentTime = TotalTime + timeDiffrence;
        float targetObjectX = targetObject.transform.position.x;
        Vector3 newCameraPosition = transform.position;
        if ((CurrentTime > 31.5f && CurrentTime < 49))
        {
            targetObjectX = targetObject.transform.position.x;
            newCameraPosition = transform.position;
            newCameraPosition.x = targetObjectX;
            transform.position = newCameraPosition;
        }
        if ((CurrentTime > 69.5f && CurrentTime < 88.65f))
        {
            targetObjectX = targetObject.transform.position.x;
            newCameraPosition = transform.position;
            newCameraPosition.x = targetObjectX;
            transform.position = newCameraPosition;
        }
        if ((CurrentTime > 103.5f))
        {
            targetObjectX = targetObject.transform.position.x;
            newCameraPosition = transform.position;
            newCameraPosition.x = targetObjectX;
            transform.position = newCameraPosition;
        }

        if (CurrentTime < 5.4f)
        {


            t = t + Time.deltaTime;

            // The outer SmoothStep clamps the inner 0..12 result to 0..1, so the zoom from 10 to
            // 18 completes at t of about 2.7 s, inside the 1.5 to 5.4 window.
            float size = Mathf.SmoothStep(10f, 18, Mathf.SmoothStep(0, 12, t / speed));
            Camera.main.orthographicSize = size;
        }
        // From 56 to 58 neither branch runs, so the size holds at 14, which the zoom-in reached
        // well before 56.
        if ((CurrentTime > 51.5 && CurrentTime < 56f))
        {

            t1 = t1 + Time.deltaTime;
            float size = Mathf.SmoothStep(18f, 14, Mathf.SmoothStep(0, 12, t1 / speed));
            Camera.main.orthographicSize = size;

        }
        else if (CurrentTime > 58f)
        {
            // This branch runs on every frame for the rest of play and pins y to 0. The zoom back
            // to 18 completes about 2.7 s after 58.
            t2 = t2 + Time.deltaTime;
            newCameraPosition.y = 0;
            transform.position = newCameraPosition;
            float size = Mathf.SmoothStep(14f, 18, Mathf.SmoothStep(0, 12, t2 / speed));
            Camera.main.orthographicSize = size;
        }

        if ((CurrentTime > 93.5f && CurrentTime < 96.5f))
        {

            t5 = t5 + Time.deltaTime;
            // This zoom-in runs after the >58 block in the same frame, so its size is the one
            // shown until 96.5.
            float size = Mathf.SmoothStep(18f, 14, Mathf.SmoothStep(0, 20, t5 / speed));
            Camera.main.orthographicSize = size;
        }
        else if (CurrentTime >96.5f)
        {
            t6 = t6 + Time.deltaTime;
            newCameraPosition.y = 0;
            transform.position = newCameraPosition;
            float size = Mathf.SmoothStep(14f, 18, Mathf.SmoothStep(0, 20, t6 / speed));
            Camera.main.orthographicSize = size;
        }
    }
}
