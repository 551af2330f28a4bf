using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Each button loads a rhyme scene; names must match build settings exactly.
/// </summary>
public class FarmSubUiController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnBabaClicked()
	{
		Application.LoadLevel ("BlackSheep");
	}
	public void OnTwinkleClicked()
	{
		Application.LoadLevel ("Twinkle");
	}
	public void OnMcdonaldClicked()
	{
		Application.LoadLevel ("Mcdonald");
	}
}
