using UnityEngine;

/// <summary>
/// Moves the frog right at FrogSpeed units per second, with no stop condition.
/// </summary>
public class FrogController : MonoBehaviour {
    
    public Rigidbody2D Frog;
    public float FrogSpeed = 4.8f;
	// Use this for initialization
    void Start()
    {
		
	}
	
	// Update is called once per frame
    void Update()
    {
        // The movement scales with deltaTime, so it also halts while timeScale is 0.
        Frog.transform.Translate(Vector2.right *  FrogSpeed *  Time.deltaTime);
	}
}
