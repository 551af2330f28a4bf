/*
 * Runs a scripted scene timed by the playback position of this object's AudioSource. Each frame,
 * windows of audio.time switch the girl and fish animator states, show scene objects, and ease
 * this object's own scale and local position to zoom and pan. Taps and clicks raycast at the
 * pointer and react by the name of the hit object. Coroutines return the octopus and crocodile to
 * idle clips after a delay. All of Update is skipped while FishUiController.gamepaused is true or
 * gameover is set. At 69 s of audio the game-over panel appears and Time.timeScale drops to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameControllerUrdu : MonoBehaviour
{
    public GameObject boat;
    public GameObject girl;
    public GameObject fish;
    public GameObject water;
    public GameObject crocodile;
    public GameObject octopus;
    public GameObject jumping_fish;
    public GameObject red_fish;
    public GameObject blue_fish;
    public GameObject volcano;
    public GameObject smoke;
    public GameObject light_house;
    public GameObject light;
    public Camera mainCamera;
    Animator fishAnimator;
    Animator GirlAnimator;
    public GameObject PointingHands;
    public GameObject pausebutton;
    public GameObject GameOverPanel;
    /// <summary>
    /// Once gameover is true, Update does nothing further until Start runs again.
    /// </summary>
    public static bool gameover = false;
    /// <summary>
    /// A crocodile tap sets this flag, and only Start clears it. While it is true, OnGUI draws a
    /// label.
    /// </summary>
    public static bool touchcheck;
    new AudioSource audio;

	// Use this for initialization
    void Start()
    {
        // Static fields keep their values across scene loads, so both flags are cleared here for a
        // fresh run.
        touchcheck = false;
        gameover = false;
        pausebutton.SetActive(true);

        // The cast makes this a float division, where 1920/1080 without it would give 1. A 4:3
        // screen gives 1.33 and size 3.02, and a 16:9 screen gives 1.78 and size 2.86.
        float deviceRatio = (float)Screen.width / Screen.height;
        if (deviceRatio < 1.5f)
        {
            mainCamera.orthographicSize = 3.02f;
        }
        else
        {
            mainCamera.orthographicSize = 2.86f;
        }

        audio = GetComponent<AudioSource>();
        fishAnimator = fish.GetComponent<Animator>();
        GirlAnimator = girl.GetComponent<Animator>();
        // Both creatures start in their idle clips before any tap or timed event.
        octopus.GetComponent<Animator>().Play("OctopusIdle");
        crocodile.GetComponent<Animator>().Play("MyCorocIdle");
    }

	// Update is called once per frame
    void Update()
    {
        if (FishUiController.gamepaused == false)
        {
            if (gameover == false)
            {
                // Every touch is checked each frame, so two fingers landing together can trigger
                // two objects.
                int i = 0;
                //Touch Controller Code
                while (i < Input.touchCount)
                {
                    // Only touches in their Began phase count, so a held finger reacts once.
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        // A zero-length ray returns the collider under the touch point, if there
                        // is one. Matching is by GameObject name, so renaming a scene object
                        // silently removes its reaction.
                        RaycastHit2D rayHit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero);
                        if (rayHit)
                        {

                            Debug.Log(rayHit.transform.gameObject.name);
                            if (rayHit.transform.gameObject.name == "Octopus")
                            {
                                PointingHands.SetActive(false);
                                Animator octoAnimator = octopus.GetComponent<Animator>();
                                // Taps only ever switch the animator on, never off.
                                if (octoAnimator.isActiveAndEnabled == false)
                                {
                                    octoAnimator.enabled = true;
                                }
                            }

                            if (rayHit.transform.gameObject.name == "Crocodile")
                            {

                                touchcheck = true;
                                Animator crocodileAnimator = crocodile.GetComponent<Animator>();
                                if (crocodileAnimator.isActiveAndEnabled == false)
                                {
                                    crocodileAnimator.enabled = true;
                                }

                                // Each tap starts another CrocodileIdle, so quick repeat taps
                                // queue several returns to crocodile_ 3 s later.
                                StartCoroutine(CrocodileIdle());
                                PointingHands.SetActive(false);

                            }

                            if (rayHit.transform.gameObject.name == "Volcano")
                            {
                                PointingHands.SetActive(false);
                                Animator volcanoanim = volcano.GetComponent<Animator>();
                                if (volcanoanim.isActiveAndEnabled == false)
                                {
                                    // The sound plays only on the tap that first enables the
                                    // animator, and later taps skip it.
                                    volcanoanim.enabled = true;
                                    AudioSource volcanoSound = volcano.GetComponent<AudioSource>();
                                    volcanoSound.Play();

                                }
                                if (FishUiController.gamepaused == false)
                                {
                                    // Vibration and showing the smoke happen on every volcano tap.
                                    Handheld.Vibrate();
                                       smoke.SetActive(true);
                                }
                                

                            }
                            else if (rayHit.transform.gameObject.name == "Tower")
                            {
                                // Tower is checked only when the hit is not Volcano. Tapping it
                                // turns the light object on.
                                PointingHands.SetActive(false);
                                light.SetActive(true);
                            }

                        }

                    }
                    i++;
                }

                //Mouse Controller Code
                if (Input.GetMouseButtonDown(0))
                {
                    // Clicks react only to Octopus and Crocodile, and they play named clips
                    // directly instead of enabling the animators.
                    RaycastHit2D rayHit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                    // The mouse path checks the same names as the touch path.
                    if (rayHit && rayHit.collider.gameObject.name == "Octopus")
                    {
                        // The coroutine returns the octopus to OctopusIdle 2 s after MyOctopus
                        // starts.
                        StartCoroutine(OctopusIdle());
                        PointingHands.SetActive(false);
                        octopus.GetComponent<Animator>().Play("MyOctopus");
                        Debug.Log(rayHit.transform.gameObject.name);
                    }

                    if (rayHit && rayHit.transform.gameObject.name == "Crocodile")
                    {

                        StartCoroutine(CrocodileIdle());
                        PointingHands.SetActive(false);
                        crocodile.GetComponent<Animator>().Play("MyCrocodile");
                    }

                }
                // The windows from here on are keyed to audio.time, in seconds into the clip. Lerp
                // by deltaTime times a rate moves a share of the remaining gap each frame. At 60
                // fps and rate 1.5 that share is 2.5%, an ease-out that approaches the target
                // without exactly landing on it.
                if (audio.time >= 0f && audio.time <= 5.92)
                {
                    Vector3 toValue = Vector3.one;
                    transform.localScale = Vector3.Lerp(transform.localScale, toValue, Time.deltaTime * 1.5f);
                    transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(0, transform.localPosition.y, transform.localPosition.z), Time.deltaTime * 1.5f);

                }


                if (audio.time >= 5.92 && audio.time <= 6.33)
                {

                    // This pattern repeats throughout. When State differs, set it and raise
                    // trigger. On the next frame State already matches, so trigger is lowered,
                    // which leaves it true for one frame per state change.
                    if (GirlAnimator.GetInteger("State") != 1)
                    {
                        GirlAnimator.SetInteger("State", 1);

                        GirlAnimator.SetBool("trigger", true);
                    }

                    else if (GirlAnimator.GetBool("trigger"))
                    {
                        GirlAnimator.SetBool("trigger", false);

                    }
                }
                if (audio.time >= 6.33 && audio.time <= 8.43)
                {
                    // This window zooms in to a scale of 2.2 and pans toward (-4, 4.13) at rate 1.
                    Vector3 toValue = new Vector3(2.2f, 2.2f, 1);
                    transform.localScale = Vector3.Lerp(transform.localScale, toValue, Time.deltaTime * 1f);
                    transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(-4f, 4.13f, transform.localPosition.z), Time.deltaTime * 1f);
                    if (fishAnimator.GetInteger("State") != 1)
                    {
                        fishAnimator.SetInteger("State", 1);

                        fishAnimator.SetBool("trigger", true);
                    }

                    else if (fishAnimator.GetBool("trigger"))
                    {
                        fishAnimator.SetBool("trigger", false);

                    }
                }

                //Jump Forward
                if (audio.time >= 8.43 && audio.time <= 16.28)
                {


                    // From 8.43 to 16.28 the fish takes State 2 and the girl returns to State 0.
                    if (fishAnimator.GetInteger("State") != 2)
                    {
                        fishAnimator.SetInteger("State", 2);

                        fishAnimator.SetBool("trigger", true);
                    }

                    else if (fishAnimator.GetBool("trigger"))
                    {
                        fishAnimator.SetBool("trigger", false);

                    }
                    if (GirlAnimator.GetInteger("State") != 0)
                    {
                        GirlAnimator.SetInteger("State", 0);

                        GirlAnimator.SetBool("trigger", true);
                    }

                    else if (GirlAnimator.GetBool("trigger"))
                    {
                        GirlAnimator.SetBool("trigger", false);

                    }
                    // At rate 0.1, x drifts toward 9.5 and covers roughly half the gap over this
                    // 7.85 s window.
                    transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(9.5f, transform.localPosition.y, transform.localPosition.z), Time.deltaTime * .1f);
                }

                // Nothing runs between 16.28 and 19.29, so poses and the transform hold still.
                if (audio.time >= 19.29 && audio.time <= 20)
                {
                    Vector3 toValue = new Vector3(2.6f, 2.6f, 1);
                    transform.localScale = Vector3.Lerp(transform.localScale, toValue, Time.deltaTime * 1f);
                    transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(8f, transform.localPosition.y, transform.localPosition.z), Time.deltaTime * 1f);
                    if (GirlAnimator.GetInteger("State") != 2)
                    {
                        GirlAnimator.SetInteger("State", 2);

                        GirlAnimator.SetBool("trigger", true);
                    }

                    else if (GirlAnimator.GetBool("trigger"))
                    {
                        GirlAnimator.SetBool("trigger", false);

                    }
                    if (fishAnimator.GetInteger("State") != 3)
                    {
                        fishAnimator.SetInteger("State", 3);

                        fishAnimator.SetBool("trigger", true);
                    }

                    else if (fishAnimator.GetBool("trigger"))
                    {
                        fishAnimator.SetBool("trigger", false);

                    }

                }

                //magar machi
                if (audio.time >= 22.1 && audio.time <= 24.6)
                {

                    if (fishAnimator.GetInteger("State") != 4)
                    {
                        // The water drop sits inside the state-change branch. It therefore happens
                        // once, on the first frame the fish State becomes 4, and lowers the water
                        // by 0.5.
                        water.transform.position = new Vector3(water.transform.position.x, water.transform.position.y - 0.5f, water.transform.position.z);
                        fishAnimator.SetInteger("State", 4);
                        fishAnimator.SetBool("trigger", true);
                    }

                    else if (fishAnimator.GetBool("trigger"))
                    {
                        fishAnimator.SetBool("trigger", false);

                    }
                    // The girl takes State 3 from 22.8, 0.7 s after the fish changes.
                    if (audio.time > 22.8f)
                    {
                        if (GirlAnimator.GetInteger("State") != 3)
                        {
                            GirlAnimator.SetInteger("State", 3);

                            GirlAnimator.SetBool("trigger", true);
                        }

                        else if (GirlAnimator.GetBool("trigger"))
                        {
                            GirlAnimator.SetBool("trigger", false);

                        }
                    }




                }
                // The 0.01 s gap after 24.6 means one frame may run neither block.
                if (audio.time >= 24.61 && audio.time <= 26)
                {

                    if (fishAnimator.GetInteger("State") != 5)
                    {
                        fishAnimator.SetInteger("State", 5);
                        fishAnimator.SetBool("trigger", true);
                    }

                    else if (fishAnimator.GetBool("trigger"))
                    {
                        fishAnimator.SetBool("trigger", false);

                    }
                    // The girl returns to State 0 only after 25 s, partway through the fish's
                    // State 5.
                    if (audio.time > 25f)
                    {
                        if (GirlAnimator.GetInteger("State") != 0)
                        {
                            GirlAnimator.SetInteger("State", 0);

                            GirlAnimator.SetBool("trigger", true);
                        }

                        else if (GirlAnimator.GetBool("trigger"))
                        {
                            GirlAnimator.SetBool("trigger", false);

                        }
                    }


                }
                if (audio.time >= 26.1 && audio.time <= 43)
                {
                    // Across the whole 26.1–43 window this eases back to scale 1 and position (0,
                    // 0.37) at rate 0.3, while the nested checks fire timed events.
                    Vector3 toValue = Vector3.one;
                    transform.localScale = Vector3.Lerp(transform.localScale, toValue, Time.deltaTime * 0.3f);
                    transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(0f, 0.37f, transform.localPosition.z), Time.deltaTime * .3f);

                    // A narrow window fires only if some frame's audio.time lands inside it. At 60
                    // fps about six frames do, and each one repeats SetActive(true).
                    if (audio.time > 27f && audio.time < 27.1)
                    {
                        jumping_fish.SetActive(true);

                    }

                    if (audio.time > 30f && audio.time < 30.3f)
                    {
                        // The crocodile's idle clip is replayed when it appears.
                        crocodile.SetActive(true);
                        crocodile.GetComponent<Animator>().Play("MyCorocIdle");
                        octopus.SetActive(true);
                    }

                    // The pointing hands appear here. A tap on the octopus, crocodile, volcano or
                    // tower hides them, and so does 45.1 s.
                    if (audio.time >= 38f && audio.time <= 38.5f)
                    {
                        PointingHands.SetActive(true);
                    }

                    if (audio.time >= 35 && audio.time <= 36)
                    {
                        if (GirlAnimator.GetInteger("State") != 1)
                        {
                            GirlAnimator.SetInteger("State", 1);
                            GirlAnimator.SetBool("trigger", true);
                            // blue_fish is shown only on the frame the girl's State changes to 1.
                            blue_fish.SetActive(true);
                        }

                        else if (GirlAnimator.GetBool("trigger"))
                        {
                            GirlAnimator.SetBool("trigger", false);

                        }
                    }
                    if (audio.time >= 37 && audio.time <= 38)
                    {
                        if (GirlAnimator.GetInteger("State") != 0)
                        {
                            GirlAnimator.SetInteger("State", 0);

                            GirlAnimator.SetBool("trigger", true);
                        }

                        else if (GirlAnimator.GetBool("trigger"))
                        {
                            GirlAnimator.SetBool("trigger", false);

                        }
                    }
                    if (audio.time >= 39.1 && audio.time <= 40)
                    {
                        jumping_fish.SetActive(true);

                    }
                    // The fish goes to State 1 from 41 s, and the 43.1 block then moves it on to
                    // State 6.
                    if (audio.time >= 41f && audio.time <= 43)
                    {
                        if (fishAnimator.GetInteger("State") != 1)
                        {
                            // Update the State parameter of the Animator component:
                            fishAnimator.SetInteger("State", 1);

                            fishAnimator.SetBool("trigger", true);
                        }

                        else if (fishAnimator.GetBool("trigger"))
                        {
                            fishAnimator.SetBool("trigger", false);

                        }

                    }


                }
                if (audio.time >= 45.1 && audio.time <= 45.3)
                {
                    PointingHands.SetActive(false);
                }
                if (audio.time >= 43.1 && audio.time <= 44)
                {
                    if (fishAnimator.GetInteger("State") != 6)
                    {
                        fishAnimator.SetInteger("State", 6);

                        fishAnimator.SetBool("trigger", true);
                    }

                    else if (fishAnimator.GetBool("trigger"))
                    {
                        fishAnimator.SetBool("trigger", false);

                    }
                }

                // red_fish is shown, and SetActive(true) repeats every frame of the 2 s window.
                if (audio.time >= 50f && audio.time <= 52f)
                {

                    red_fish.SetActive(true);
                }

                if (audio.time >= 58f && audio.time <= 60f)
                {

                    // The hands and blue_fish are shown again in case taps or other code hid them.
                    PointingHands.SetActive(true);
                    blue_fish.SetActive(true);
                }
                if (audio.time >= 62 && audio.time <= 65)
                {
                    jumping_fish.SetActive(true);

                }
                //Game Over
                if (audio.time >= 69f)
                {
                    // While gameover is set, the outer check skips later Update work. timeScale 0
                    // freezes deltaTime motion and the WaitForSeconds timers in the coroutines.
                    gameover = true;
                    GameOverPanel.SetActive(true);
                    pausebutton.SetActive(false);
                    Time.timeScale = 0;
                }
            }
        }
    }

    void Resize()
    {

        // This method scales this object's sprite to fill Camera.main's view, using twice
        // orthographicSize as the height and the screen aspect for the width. Without a
        // SpriteRenderer it returns without a change.
        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        if (sr == null)
        {
            return;
        }

        transform.localScale = Vector3.one;

        float width = sr.sprite.bounds.size.x;
        float height = sr.sprite.bounds.size.y;
        var worldScreenHeight = Camera.main.orthographicSize * 2f;
        var worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;


        Vector3 xWidth = transform.localScale;
        xWidth.x = worldScreenWidth / width;
        transform.localScale = xWidth;

        Vector3 yHeight = transform.localScale;
        yHeight.y = worldScreenHeight / height;
        transform.localScale = yHeight;


    }

    /// <summary>
    /// Waits 2 s of scaled time, then plays OctopusIdle. Each octopus click starts one of these.
    /// </summary>
    IEnumerator OctopusIdle()
    {
        yield return new WaitForSeconds(2);

        octopus.GetComponent<Animator>().Play("OctopusIdle");
    }
    /// <summary>
    /// Waits 3 s of scaled time, then plays crocodile_. Each crocodile tap or click starts one.
    /// </summary>
    IEnumerator CrocodileIdle()
    {
        yield return new WaitForSeconds(3);


        crocodile.GetComponent<Animator>().Play("crocodile_");

    }
    /// <summary>
    /// OnGUI can run more than once per frame, and the label shows for as long as touchcheck stays
    /// true.
    /// </summary>
    void OnGUI()
    {
        if (touchcheck == true)
        {
            GUI.Label(new Rect(50, 50, 250, 250), "Touch ");

        }
    }

}
