using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Buttons load one rhyme scene each; the field i and OnNext do nothing here.
/// </summary>
public class FantsyUiController : MonoBehaviour {

	int i;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnTeapotClicked()
	{
		// The scene name is case-sensitive and must be in build settings.
		Application.LoadLevel ("teapotscene");
	}
	public void OnOneTwoClicked()
	{
		Application.LoadLevel ("OneTwo");
	}
	public void OnRainClicked()
	{
		Application.LoadLevel ("RainRain");
	}
	public void OnNext()
	{

	}



}
