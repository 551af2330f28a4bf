/*
 * Pauses and resumes play by swapping the pause button and panel, muting audio and setting
 * Time.timeScale to 0, and reloads the current, next or first scene; Update calls the pause path
 * on every frame that Escape is held.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Gamemanager : MonoBehaviour {

	public GameObject Pausebtn, PausePanel, GameOverPanel;

	void Start () {

		// Time.timeScale and AudioListener.volume are static, so a pause survives a scene load
		// until this resets it.
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}

	void Update () {

		if (Input.GetKey (KeyCode.Escape)) {

			OnPauseBtn ();
		}
	}

	public void OnPauseBtn(){

		Pausebtn.SetActive (false);
		PausePanel.SetActive (true);
		AudioListener.volume = 0;
		Time.timeScale = 0;
	}


	public void Resumebtn(){

		AudioListener.volume = 1;
		Pausebtn.SetActive (true);
		PausePanel.SetActive (false);
		Time.timeScale = 1;
	}

	public void OnRestart(){
		PausePanel.SetActive (false);
		GameOverPanel.SetActive (false);
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}

	public void Onnext(){
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public void Onhome(){
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}
}
