/*
 * Turns taps on a 2D scene into animal, weather and leaf effects. Each frame while
 * BubllUiController.gamepaused is false, a left-button press is raycast at the pointer, and the
 * name of the object hit picks the reaction. A pond tap lets DuckManager move the ducks for 8
 * seconds, and a hen tap animates the hens for 5 seconds; both use restartable coroutines. Other
 * taps show smoke for 2 seconds, spawn two leaves or play one of three lightning systems, and most
 * taps first put the animals back to idle through HenIdle and DuckIdle. OnBulbulTap shows four
 * strings in turn and then hides them together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Start and every tap branch use the public references with no null checks, so each reference used
/// must be set in the Inspector.
/// </summary>
public class BTapController : MonoBehaviour
{
    public GameObject Duck1, Duck2, Duck3, Duck4;
    public GameObject Hen1, Hen2;

    public ParticleSystem Smoke;
    public GameObject SmokeObj;
    public GameObject Leaf1;
    public GameObject Bulbul;
    public GameObject DuckManagerClas;
    public GameObject Leaf2;

    public GameObject MusicString1, MusicString2, MusicString3, MusicString4;
    public Rigidbody2D String1, String2, String3, String4;

    public GameObject Clouds1, Clouds2, Clouds3;

    public GameObject HandObject;

    public ParticleSystem Lightening1, Lightening2, Lightening3;

    public GameObject Cloudpointing;

    /// <summary>
    /// These hold the running countdown coroutines so that a later tap can stop them; each stays
    /// null until the first pond or hen tap.
    /// </summary>
    Coroutine duckTimer, henTimer;

    void Start()
    {
        // The lightning systems are stopped here so that they play only when a cloud is tapped.
        Lightening1.Stop();
        Lightening2.Stop();
        Lightening3.Stop();
        HandObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

        // While the game is paused, taps are ignored completely rather than queued.
        if (BubllUiController.gamepaused == false)
        {
            var Pos = new Vector3(Bulbul.transform.position.x + 2f, Bulbul.transform.position.y, 0);
            if (Input.GetMouseButtonDown(0))
            {

                // A ray with zero direction only finds a collider under the pointer's world
                // position; if nothing is there, the collider is null and the frame ends early.
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                if (hit.collider == null)
                {
                    return;
                }

                // Every branch matches the exact object name, so renaming a scene object stops its
                // tap from reacting.
                if (hit.collider.gameObject.name == "pond")
                {
                    Debug.Log(hit.collider.gameObject.name);
                    // Enabling DuckManager lets its own Update move the ducks until
                    // DisableDuckMovement or DuckIdle turns it off again.
                    DuckManagerClas.GetComponent<DuckManager>().enabled = true;

                    Duck1.GetComponent<Animator>().Play("Duck2_");
                    Duck2.GetComponent<Animator>().Play("Duck5_");
                    Duck3.GetComponent<Animator>().Play("Duck1_");
                    Duck4.GetComponent<Animator>().Play("Duck5_");

                    HenIdle();

                    Smoke.Stop();
                    // A new tap stops the earlier tap's timer, so each tap swims its full 8 seconds.
                    if (duckTimer != null) StopCoroutine(duckTimer);
                    duckTimer = StartCoroutine(DisableDuckMovement());

                    SmokeObj.GetComponent<Renderer>().enabled = false;
                    HandObject.SetActive(false);

                }
                if (hit.collider.gameObject.name == "Hen1" || hit.collider.gameObject.name == "Hen2")
                {
                    DuckManagerClas.GetComponent<DuckManager>().enabled = false;
                    Hen1.GetComponent<Animator>().Play("Duck4_");
                    Hen2.GetComponent<Animator>().Play("Duck3_");

                    // Restarting the countdown means that the 5 seconds run from the latest hen
                    // tap.
                    if (henTimer != null) StopCoroutine(henTimer);
                    henTimer = StartCoroutine(WaitHenidle());
                    // DuckIdle also stops duck movement, but it leaves duckTimer running, which
                    // can later apply the same idle reset again.
                    DuckIdle();
                    Smoke.Stop();

                    SmokeObj.GetComponent<Renderer>().enabled = false;
                    HandObject.SetActive(false);
                }

                if (hit.collider.gameObject.name == "smoke_1")
                {
                    HenIdle();
                    DuckIdle();
                    SmokeObj.GetComponent<Renderer>().enabled = true;
                    // A new 2-second hide coroutine starts on each smoke tap.
                    StartCoroutine(HideSmoke());
                    HandObject.SetActive(false);
                }

                if (hit.collider.gameObject.name == "tree")
                {
                    Debug.Log(hit.collider.gameObject.name);
                    HandObject.SetActive(false);
                    // Each tree tap adds two new leaf objects, and nothing in this class removes
                    // them.
                    LeafCreating();

                    HenIdle();
                    DuckIdle();
                }

                // Each of the three clouds plays its own lightning.
                if (hit.collider.gameObject.name == "DarkCloud1")
                {
                    HenIdle();
                    DuckIdle();
                    Debug.Log(hit.collider.gameObject.name);

                    // The sorting layer is set before Play so that the bolt draws on the
                    // MovingCharacters layer.
                    Lightening1.GetComponent<Renderer>().sortingLayerName = "MovingCharacters";
                    Lightening1.Play();
                    Cloudpointing.SetActive(false);

                }
                if (hit.collider.gameObject.name == "DarkCloud2")
                {

                    Lightening2.GetComponent<Renderer>().sortingLayerName = "MovingCharacters";
                    Lightening2.Play();

                    HenIdle();
                    DuckIdle();
                    Debug.Log(hit.collider.gameObject.name);
                    Cloudpointing.SetActive(false);

                }

                if (hit.collider.gameObject.name == "DarkCloud3")
                {
                    Lightening3.GetComponent<Renderer>().sortingLayerName = "MovingCharacters";
                    Lightening3.Play();

                    DuckIdle();
                    HenIdle();
                    Debug.Log(hit.collider.gameObject.name);
                    Cloudpointing.SetActive(false);
                }

                // This name only logs and causes no effect.
                if (hit.collider.gameObject.name == "Nightangale")
                {
                    Debug.Log(hit.collider.gameObject.name);
                }
            }

        }

    }

    public void OnBulbulTap()
    {
        // All five coroutines start together, and their delays create the order: string 1 at 0 s,
        // string 2 at 0.2 s, string 3 at 0.4 s, string 4 at 0.6 s, and all hidden at 0.8 s, so
        // string 4 shows for about 0.2 s.
        StartCoroutine(ShowFirstString());
        StartCoroutine(ShowSecondString());
        StartCoroutine(ShowThirdString());
        StartCoroutine(ShowFourthString());
        StartCoroutine(DisappearStrings());

    }

    void LeafCreating()
    {

        // Each leaf takes its own random position, so the two leaves usually appear apart.
        Vector3 LeafPos1 = new Vector3(Random.Range(-36, -50), Random.Range(20, 25), 0);
        Vector3 LeafPos2 = new Vector3(Random.Range(-36, -50), Random.Range(20, 25), 0);
        Instantiate(Leaf1, LeafPos1, Quaternion.identity);
        Instantiate(Leaf2, LeafPos2, Quaternion.identity);

    }
    IEnumerator ShowFirstString()
    {
        yield return new WaitForSeconds(0f);
        MusicString1.SetActive(true);
    }

    IEnumerator ShowSecondString()
    {
        yield return new WaitForSeconds(0.2f);
        MusicString2.SetActive(true);

    }

    IEnumerator ShowThirdString()
    {
        yield return new WaitForSeconds(0.4f);
        MusicString3.SetActive(true);

    }
    IEnumerator ShowFourthString()
    {
        yield return new WaitForSeconds(0.6f);
        MusicString4.SetActive(true);

    }
    IEnumerator DisappearStrings()
    {
        yield return new WaitForSeconds(0.8f);
        MusicString1.SetActive(false);
        MusicString2.SetActive(false);
        MusicString3.SetActive(false);
        MusicString4.SetActive(false);
    }

    IEnumerator HideSmoke()
    {
        yield return new WaitForSeconds(2);
        SmokeObj.GetComponent<Renderer>().enabled = false;
    }

    IEnumerator WaitHenidle()
    {
        yield return new WaitForSeconds(5);
        HenIdle();
    }

    /// <summary>
    /// After 8 seconds this applies the same reset as DuckIdle: movement off, Duck2 and Duck4 moved
    /// back, and all four ducks playing DuckIdle.
    /// </summary>
    IEnumerator DisableDuckMovement()
    {
        yield return new WaitForSeconds(8);
        DuckManagerClas.GetComponent<DuckManager>().enabled = false;
        Duck2.transform.position = new Vector3(46.4f, -22.4f, 0);
        Duck4.transform.position = new Vector3(27, -20.2f, 0);
        Duck1.GetComponent<Animator>().Play("DuckIdle");
        Duck2.GetComponent<Animator>().Play("DuckIdle");
        Duck3.GetComponent<Animator>().Play("DuckIdle");
        Duck4.GetComponent<Animator>().Play("DuckIdle");

    }
    /// <summary>
    /// Called by most tap branches and by WaitHenidle, so the hens idle both after a 5-second hen
    /// timer and when another part of the scene is tapped.
    /// </summary>
    public void HenIdle()
    {
        Hen1.GetComponent<Animator>().Play("HenIdle");
        Hen2.GetComponent<Animator>().Play("HenIdle");

    }
    public void DuckIdle()
    {
        // Movement is turned off before the ducks are repositioned; otherwise DuckManager's Update
        // would keep moving them afterwards.
        DuckManagerClas.GetComponent<DuckManager>().enabled = false;
        // Only Duck2 and Duck4 are moved back to fixed spots; Duck1 and Duck3 only change their
        // animation.
        Duck2.transform.position = new Vector3(46.4f, -22.4f, 0);
        Duck4.transform.position = new Vector3(27, -20.2f, 0);

        Duck1.GetComponent<Animator>().Play("DuckIdle");
        Duck2.GetComponent<Animator>().Play("DuckIdle");
        Duck3.GetComponent<Animator>().Play("DuckIdle");
        Duck4.GetComponent<Animator>().Play("DuckIdle");

    }



}
