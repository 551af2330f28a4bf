/*
 * Walks the giraffe along its local x axis at 3.3 units per second. Once GrfObj passes x = -31.2,
 * it plays Idle and disables the GirafeeControls on its own object, which ends the walk.
 */
using UnityEngine;

public class GirafeeControls : MonoBehaviour
{

    public Rigidbody2D Girafee;
    public GameObject GrfObj;
    // Use this for initialization
    void Start()
    {
        Girafee = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        Girafee.transform.Translate(Vector2.right * 3.3f * Time.deltaTime);

        if (GrfObj.transform.position.x > -31.2f)
        {
            Girafee.GetComponent<GirafeeControls>().enabled = false;
            Girafee.GetComponent<Animator>().Play("Idle");
        }
    }
}
