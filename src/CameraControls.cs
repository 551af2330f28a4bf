/*
 * Moves and zooms a camera from a private clock that starts near 1.5 s and grows by frame time. In
 * some time windows it copies the target's x into its own position. In others it eases
 * Camera.main's orthographic size between 10, 14 and 18 units. Each zoom block keeps its own
 * seconds counter, so an ease starts from zero on the first frame its window is entered. The
 * blocks run in order each frame, and a later block's size write replaces an earlier one.
 */
using UnityEngine;

public class CameraControls : MonoBehaviour
{
    public float CurrentTime;
    float TotalTime;
    public GameObject targetObject;
    float distanceToTarget;
    /// <summary>
    /// Each of t to t6 counts seconds spent inside one zoom block and only ever grows.
    /// </summary>
    float t = 0;
    float t1 = 0;
    float t2 = 0;
    float t3 = 0;
    float t4 = 0;
    float t5 = 0;
    float t6 = 0;
    float timeDiffrence=1.5f;
    float speed = 15;
    public static bool flag = false;
    void Start()
    {
        distanceToTarget = transform.position.x - targetObject.transform.position.x;

    }

    // Update is called once per frame
    void Update()
    {
        TotalTime = TotalTime+ Time.deltaTime;
        // The clock leads the summed frame time by 1.5 s, so each threshold below is reached 1.5 s
        // of play earlier than its number.
        CurrentTime = TotalTime + timeDiffrence;
        float targetObjectX = targetObject.transform.position.x;
        Vector3 newCameraPosition = transform.position;
        // Between 31.5 and 49 the camera tracks the target on x only, and y and z stay as they
        // are.
        if ((CurrentTime > 31.5f && CurrentTime<49))
        {
            targetObjectX = targetObject.transform.position.x;
            newCameraPosition = transform.position;
            newCameraPosition.x = targetObjectX;
            transform.position = newCameraPosition;
        }
        if ((CurrentTime > 69.5f && CurrentTime < 88.65))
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

        if (CurrentTime < 5.4f) {

            
            t = t + Time.deltaTime;
           
            // The inner call maps t/15 onto 0..12, but the outer call clamps that to 0..1. The
            // zoom from 10 to 18 therefore finishes once the inner value reaches 1, at t of about
            // 2.7 s, before the window closes at 5.4.
            float size = Mathf.SmoothStep(10f, 18, Mathf.SmoothStep(0,12, t / speed ));
            Camera.main.orthographicSize = size;
        }
        if ((CurrentTime > 51.5 && CurrentTime < 58))
        {
            
            t1 = t1 +Time.deltaTime;
            float size = Mathf.SmoothStep(18f, 14, Mathf.SmoothStep(0, 12, t1 / speed));
            Camera.main.orthographicSize = size;
            
        }
        else if(CurrentTime > 58) {
            // This branch runs on every frame after 58, not once. It pins y to 0, and with an
            // inner range of 20 the size settles at 18 about 2 s in.
            t2 = t2 + Time.deltaTime;
            newCameraPosition.y = 0;
            transform.position = newCameraPosition;
                float size = Mathf.SmoothStep(14f, 18, Mathf.SmoothStep(0, 20, t2 / speed));
                Camera.main.orthographicSize = size;
        }

        if ((CurrentTime > 86.5 && CurrentTime < 88.5))
        {
           
            t3 = t3 + Time.deltaTime;
            // This zoom-in overrides the size written by the block above, because it runs later in
            // the same frame.
            float size = Mathf.SmoothStep(18f, 14, Mathf.SmoothStep(0, 20, t3 / speed));
            Camera.main.orthographicSize = size;
        }
        else if (CurrentTime > 88.5)
        {
            t4 = t4 + Time.deltaTime;
            newCameraPosition.y = 0;
            transform.position = newCameraPosition;
            float size = Mathf.SmoothStep(14f, 18, Mathf.SmoothStep(0, 20, t4 / speed));
            Camera.main.orthographicSize = size;
        }

        if ((CurrentTime > 93.5f && CurrentTime < 96.5f))
        {

            t5 = t5 + Time.deltaTime;
            // From 93.5 to 96.5 this block wins over both earlier branches, which still write 18
            // every frame.
            float size = Mathf.SmoothStep(18f, 14, Mathf.SmoothStep(0, 20, t5 / speed));
            Camera.main.orthographicSize = size;
        }
        else if (CurrentTime > 96.5f)
        {
            t6 = t6 + Time.deltaTime;
            newCameraPosition.y = 0;
            transform.position = newCameraPosition;
            float size = Mathf.SmoothStep(14f, 18, Mathf.SmoothStep(0, 20, t6 / speed));
            Camera.main.orthographicSize = size;
        }
    }
}
