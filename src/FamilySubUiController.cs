using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Buttons here each load one rhyme scene by name.
/// </summary>
public class FamilySubUiController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnJohnyClicked()
	{
		// Scene names must match build settings exactly, including this spelling.
		Application.LoadLevel ("Jhonnny");
	}
	public void OnJingleBellsClicked()
	{
		Application.LoadLevel ("JingleBells");
	}
	public void OnJackClicked()
	{
		Application.LoadLevel ("JacknJill");
	}
}
