using UnityEngine;
using System.Collections;

/// <summary>
/// Logs ball collisions; Jack, JackNewSprite, Jack6 and RotateJack are unused.
/// </summary>
public class CollisionDetector : MonoBehaviour {

	public GameObject Jack;
	public Sprite JackNewSprite;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision other)
	{
		// Matches by exact object name, so a renamed ball never logs.
		if (other.gameObject.name =="ball")
		{
			Debug.Log ("Ball collided....");
		}
	}

	public GameObject Jack6;
	IEnumerator RotateJack()
	{
		yield return new WaitForSeconds (0.1f);
	}




}
