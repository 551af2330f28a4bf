using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;




public class BubllUiController : MonoBehaviour
{

 // ***** Use this for menu play functionality *****
   public GameObject PlayPanel;
	

	
	/// <summary>
	/// Static, so one flag is shared by every instance and survives scene loads, which is why Start
	/// sets it back to false.
	/// </summary>
	public static bool gamepaused=false; 

    /// <summary>
    /// Counts pause presses for this scene only, since the field starts at zero on each load.
    /// </summary>
    private int pause_ad_counter = 0;

	void Start()
	{

        Advertisement.Initialize(Advertisement.gameId);

        gamepaused=false;
		pausebtn.SetActive(true);
		AudioListener.volume=1;
		// Time.timeScale is global and keeps its value across scene loads, so a scene entered
		// while paused would stay frozen without this reset.
		Time.timeScale=1;
		PlayPanel.SetActive(true);
		PausePanel.SetActive(false);
		GameOverPanel.SetActive(false);
        admobdemo.instance.showbanner();
	}

	void Update()
	{
        Screen.orientation = ScreenOrientation.AutoRotation;

        // GetKeyDown is true on the press's first frame only, so one press is one pause.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnPauseBtn();
        }
    }

	// ***** Use this for pause menu functionality *****
	public GameObject PausePanel;
	public void OnPauseBtn()
    {
        gamepaused = true;
        

 pausebtn.SetActive(false);   PlayPanel.SetActive(false);
		PausePanel.SetActive(true);
		AudioListener.volume=0;
		// A zero time scale stops physics and scaled time until OnResumeBtn or OnRestart sets it
		// back to 1.
		Time.timeScale=0;
        pause_ad_counter++;
        // An interstitial shows on every second pause: counts 2 and 4 match, while 1 and 3 don't.
        if (pause_ad_counter % 2 == 0 && pause_ad_counter!=0)
        {
            admobdemo.instance.showInterstitial();
        }
		 BulblSound.Pause();
	}

	public void OnHomeBtn()
	{
        admobdemo.instance.showInterstitial();
        // Set before loading scene 0 so the loaded scene doesn't start frozen from a pause.
        Time.timeScale=1;

        StaticVariables.isBackPressed=true;
		Application.LoadLevel(0);

	}

	public void OnResumeBtn()
	{
		gamepaused=false;
		pausebtn.SetActive(true);
		AudioListener.volume=1;
		PausePanel.SetActive(false);
		PlayPanel.SetActive(true);
		BulblSound.Play();

		Time.timeScale=1;
	}

	public void OnRestart()
	{
		
		gamepaused=false;
		AudioListener.volume=1;
		PlayPanel.SetActive(true);
		PausePanel.SetActive(false);
		GameOverPanel.SetActive(false);
		Time.timeScale=1;
		Application.LoadLevel("Bulbul ka bacha");
	}
    public void OnNext()
    {
        Application.LoadLevel("Nani teri morni");
    }
	// ***** Use this for game Over menu functionality *****
	public GameObject GameOverPanel;
    public AudioSource BulblSound;
    public GameObject pausebtn;
}
