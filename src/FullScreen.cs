/*
 * Stretches this object's sprite once, at start, so that it fills Camera.main's view.
 */
using UnityEngine;

public class FullScreen : MonoBehaviour
{
    public GameObject BackgroundImage;
    // Use this for initialization
 void Start()
    {

        Resize();
    }

    // Update is called once per frame
 void Update()
    {

    }

    /// <summary>
    /// The view height is twice orthographicSize, and the width follows the screen aspect. For
    /// example, size 5 on 1920x1080 gives 10 by 17.8 units, so a 4 by 2 sprite gets a scale of 4.44
    /// by 5.
    /// </summary>
    void Resize()
    {

        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        if (sr == null)
        {
            return;
        }

        transform.localScale = Vector3.one;

        float width = sr.sprite.bounds.size.x;
        float height = sr.sprite.bounds.size.y;
        var worldScreenHeight = Camera.main.orthographicSize * 2f;
        var worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;


        Vector3 xWidth = transform.localScale;
        xWidth.x = worldScreenWidth / width;
        transform.localScale = xWidth;

        Vector3 yHeight = transform.localScale;
        yHeight.y = worldScreenHeight / height;
        transform.localScale = yHeight;


    }
}
