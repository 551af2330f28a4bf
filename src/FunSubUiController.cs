using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Each button replaces the current scene with one rhyme scene by name.
/// </summary>
public class FunSubUiController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnItsyBitsyClicked()
	{
		Application.LoadLevel ("ItsyBitsy");
	}
	public void OnClapClicked()
	{
		Application.LoadLevel ("ClapHands");
	}
	public void OnHickoryClicked()
	{
		Application.LoadLevel ("HickoryDickory");
	}
}
