using UnityEngine;

public class DuckManager : MonoBehaviour
{

    public GameObject RightDuck, LeftDuck;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Both flags are local and reset every frame, so a turn lasts only while the position test
        // is true.
        bool rightDuckTurn = false;
        bool leftDuckTurn = false;
        Debug.Log(LeftDuck.transform.position.x);
        if(RightDuck.transform.position.x < 30)
        {
            rightDuckTurn = true;
        }
        // Between x 30 and 45 neither test holds, so the right duck keeps its current rotation and
        // heading.
        if(RightDuck.transform.position.x > 45)
        {
            rightDuckTurn = false;
            RightDuck.gameObject.transform.rotation = Quaternion.identity;
        }
        if(LeftDuck.transform.position.x>45)
        {
            leftDuckTurn = true;
        }
        if(rightDuckTurn == true)
        {
            RightDuck.gameObject.transform.rotation = Quaternion.Euler (0, 180, 0);
            // Translate is in local space, so after the 180° yaw "left" moves the duck toward +x.
            RightDuck.transform.Translate(Vector3.left * 2 * Time.deltaTime);
        }
        else
        {
            RightDuck.transform.Translate(Vector3.left * 2 * Time.deltaTime); 
        }
        if(leftDuckTurn==true)
        {
            // The left duck turns back only once it passes x 45; nothing here sets its outward
            // rotation.
            LeftDuck.gameObject.transform.rotation = Quaternion.identity;
            LeftDuck.transform.Translate(Vector3.left * 2 * Time.deltaTime);
        }
         else
        {
            LeftDuck.transform.Translate(Vector3.left * 2 * Time.deltaTime);
        }
    }
}
