using UnityEngine;

/// <summary>
/// A drawn line: sets the LineRenderer beside it, and marks the line's first point with a dot so
/// that a tap leaves a mark.
/// </summary>
public class Linecolorandshape : MonoBehaviour
{
    public bool createPaintLines;//if the line creates a paint effect
    LineRenderer lineRenderer;
    Sprite dotSprite;//the sprite of the dot at the first point
    float dotScaleFactor = 1;//the dot's scale over the line width

    void Awake()
    {
        lineRenderer = GetComponent<LineRenderer>();
    }

    public void SetSortingOrder(int sortingOrder)
    {
        lineRenderer.sortingOrder = sortingOrder;
    }

    public void SetMaterial(Material material)
    {
        lineRenderer.material = material;
    }

    public void SetColor(Color color)
    {
        lineRenderer.startColor = color;
        lineRenderer.endColor = color;
    }

    public void SetWidth(float startWidth, float endWidth)
    {
        lineRenderer.startWidth = startWidth;
        lineRenderer.endWidth = endWidth;
    }

    public void SetDotSprite(Sprite sprite)
    {
        dotSprite = sprite;
    }

    public void SetDotScaleFactors(float scaleFactor)
    {
        dotScaleFactor = scaleFactor;
    }

    /// <summary>
    /// Adds a point to the line, unless it equals the last one.
    /// </summary>
    public void AddPoint(Vector3 point)
    {
        int count = lineRenderer.positionCount;
        if (count > 0 && lineRenderer.GetPosition(count - 1) == point)//if the pointer has not moved
        {
            return;
        }
        lineRenderer.positionCount = count + 1;
        lineRenderer.SetPosition(count, point);
        if (count == 0 && dotSprite != null)//the first point gets the dot
        {
            CreateDot(point);
        }
    }//END_FUNC

    void CreateDot(Vector3 point)
    {
        GameObject dotObj = new GameObject("Dot");
        dotObj.transform.SetParent(transform);
        dotObj.transform.position = point;
        float size = lineRenderer.startWidth * dotScaleFactor;
        dotObj.transform.localScale = new Vector3(size, size, 1);
        SpriteRenderer dot = dotObj.AddComponent<SpriteRenderer>();
        dot.sprite = dotSprite;
        dot.color = lineRenderer.startColor;
        dot.sortingOrder = lineRenderer.sortingOrder;
    }//END_FUNC
}//END
