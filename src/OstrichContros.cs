/*
 * Walks the ostrich along its local x axis at 3.3 units per second. Once OstObj passes x = -18.7,
 * it plays OstrichIdle and disables the OstrichContros on its own object, which stops the walk.
 */
using UnityEngine;

public class OstrichContros : MonoBehaviour {
    public Rigidbody2D Ostrich;
    public GameObject OstObj;
    // Use this for initialization
    void Start()
    {
        Ostrich = GetComponent<Rigidbody2D>();
       
    }
	
	// Update is called once per frame
    void Update()
    {
        
        Ostrich.transform.Translate(Vector2.right * 3.3f * Time.deltaTime);
       
        if (OstObj.transform.position.x > -18.7f)
        {
            Ostrich.GetComponent<OstrichContros>().enabled = false;
            Ostrich.GetComponent<Animator>().Play("OstrichIdle");
        }
	}
}
