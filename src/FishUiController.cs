using UnityEngine;

/// <summary>
/// The underwater scene's pause menu. Pausing the music also holds GameControllerUrdu's timeline,
/// which reads the music's time.
/// </summary>
public class FishUiController : MonoBehaviour {

	public AudioSource FishMusic;
	public GameObject PausePanel;
	public GameObject pausebtn;

	public static bool gamepaused=false;

	void Start () {
		gamepaused=false;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		PausePanel.SetActive (false);
	}

	public void OnPauseBtn()
	{
		gamepaused=true;
		pausebtn.SetActive (false);
		PausePanel.SetActive (true);
		FishMusic.Pause ();
		Time.timeScale = 0;
	}

	public void OnResumeBtn()
	{
		gamepaused=false;
		pausebtn.SetActive (true);
		PausePanel.SetActive (false);
		FishMusic.Play ();
		Time.timeScale = 1;
	}

	public void OnRestart()
	{
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}

	public void OnHomeBtn()
	{
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}
}
