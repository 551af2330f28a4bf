using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class Splash : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Debug.Log ("Name " + transform.gameObject.name);
		// Invoke finds LoadMainLevel by its name string, so renaming the method silently stops the
		// scene load.
		Invoke ("LoadMainLevel", 3.0f);
	}

    // Update is called once per frame
    void Update () {
		
	}

	void LoadMainLevel ()
	{
		SceneManager.LoadScene ("Scene01");
	}

}
