using UnityEngine;

/// <summary>
/// CurrentTime uses real time since app start, not scene time, so it ignores pauses and scene
/// loads. The window below does nothing.
/// </summary>
public class MonkeyController : MonoBehaviour {
    public GameObject Monkey;
    float CurrentTime;
	// Use this for initialization
    void Start()
    {
		
	}
	
	// Update is called once per frame
    void Update()
    {
        CurrentTime = Time.realtimeSinceStartup;
        if (CurrentTime >=12.5f && CurrentTime < 15f) {
         
        }
	}
}
