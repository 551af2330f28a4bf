using UnityEngine;

/// <summary>
/// The poem's clock: CurrentTime counts scaled seconds since the scene started, so it stands still
/// while the game is paused.
/// </summary>
public class PoemManager : MonoBehaviour {

	public float CurrentTime;

	void Start () {
		CurrentTime = 0;
	}

	void Update () {
		CurrentTime = CurrentTime + Time.deltaTime;
	}
}
