/*
 * Runs a level's play, pause and game-over panels. Pausing freezes Time.timeScale, mutes the
 * AudioListener and pauses the background music, and resume or restart undoes this. The static
 * gamepaused flag is shared state, and Escape pauses only while NaniPoemManager.gameovernani is
 * false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class NaniUiController : MonoBehaviour {
	
	public AudioSource NaniBcMusic;

	int pause_ad_counter;
	
	public GameObject PlayPanel;
	public GameObject PausePanel;
	public GameObject GameOverPanel;
	
	public GameObject pausebtn;
	
	/// <summary>
	/// Static, so the value outlives a scene load; Start resets it.
	/// </summary>
	public static bool gamepaused=false;
	
	/// <summary>
	/// Restores timeScale and volume because both are global and a paused earlier scene may have
	/// left them at 0.
	/// </summary>
	void Start () {
		gamepaused=false;
		Time.timeScale = 1;
		AudioListener.volume = 1f;
		
		PlayPanel.SetActive (true);
		PausePanel.SetActive (false);
		GameOverPanel.SetActive (false);
	}
	
	void Update()
	{
		// Keeps the screen on during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (Input.GetKeyDown (KeyCode.Escape) && NaniPoemManager.gameovernani==false)
		{
			OnPauseBtn();
		}

	}
	public void OnPauseBtn()
	{
		pause_ad_counter++;
		gamepaused=true;
		pausebtn.SetActive (false);
		AudioListener.volume = 0;
		PlayPanel.SetActive (false);
		PausePanel.SetActive (true);
		if(pause_ad_counter%2==0 && pause_ad_counter!=0)
		{
		}
		Time.timeScale = 0;
		NaniBcMusic.Pause ();
	}
	public void OnHomeBtn()
	{
		Application.LoadLevel (0);
	}

	public void OnResumeBtn()
	{
		gamepaused=false;
		AudioListener.volume = 1f;
		pausebtn.SetActive (true);
		PausePanel.SetActive (false);
		PlayPanel.SetActive (true);
		NaniBcMusic.Play ();
		Time.timeScale = 1;
	}

	public void OnRestart()
	{
		AudioListener.volume = 1f;
		gamepaused = false;
		PlayPanel.SetActive (true);
		PausePanel.SetActive (false);
		GameOverPanel.SetActive (false);
		Time.timeScale = 1;
		
		// Resetting timeScale and volume first keeps the reloaded scene from starting frozen or
		// silent.
		Application.LoadLevel ("Nani teri morni");
	}

	public void OnNext()
	{
		Application.LoadLevel ("Lakri ki Kaathi");
	}
}
