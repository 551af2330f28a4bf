/*
 * Slides the elephant along its local x axis at ElephantSpeed units per second. While
 * PoemManager's clock reads under 60, it disables the ElephantController on ElephantObj once that
 * object passes x = -16.
 */
using UnityEngine;

public class ElephantController : MonoBehaviour {
    public GameObject ElephantObj;
    public Rigidbody2D Elephant;
    public float ElephantSpeed = 6f;
    public float pManagerTime;
    public GameObject PoemManager;
	// Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	 void Update () {
        pManagerTime = this.PoemManager.GetComponent<PoemManager>().CurrentTime;
        Elephant.transform.Translate(Vector2.right *  ElephantSpeed  *  Time.deltaTime);
       
            if (ElephantObj.transform.position.x >-16f &&pManagerTime <60) {
                ElephantObj.GetComponent<ElephantController>().enabled = false;
            }
        
	}
}
