using UnityEngine;

/// <summary>
/// Ends the game once the poem's music, the AudioSource on this object, has played to its end.
/// </summary>
public class NaniPoemManager : MonoBehaviour {

	public GameObject GameOverPanel;
	public GameObject pausebtn;

	/// <summary>
	/// Static, so it outlives scene reloads; Start resets it.
	/// </summary>
	public static bool gameovernani = false;

	AudioSource music;

	void Start () {
		gameovernani = false;
		music = GetComponent<AudioSource> ();
	}

	void Update () {
		// A pause stops the music too, so a stop only counts while the game is not paused.
		if (gameovernani == false && music.isPlaying == false && NaniUiController.gamepaused == false) {
			gameovernani = true;
			GameOverPanel.SetActive (true);
			pausebtn.SetActive (false);
			Time.timeScale = 0;
		}
	}
}
