using UnityEngine;

public class BoxScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any 3D collision turns the other object to face 180° about the y axis.
    /// </summary>
    private void OnCollisionEnter(Collision col)
    {
        
        col.gameObject.transform.rotation = Quaternion.Euler (0, 180, 0);
    }
}
