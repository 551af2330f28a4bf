using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A drawing tool's button: its contents in the tool contents bar, and how it draws.
/// </summary>
public class Tool : SelectableItem
{
    public List<Transform> contents = new List<Transform>();//the tool's contents (colours or stamps)
    public static int selectedContentIndex;//the index of the content currently selected, shared by all tools
    public bool useAsCursor;//if the tool's own image is the cursor
    public Material drawMaterial;//the material of the lines drawn
    public Sprite lineDotSprite;//the dot that marks a line's first point
    public bool createPaintLines;//if the lines drawn create a paint effect
    public float lineDotScaleFactor = 1;//the dot's scale over the line width
    public float cursorRotation;//the rotation of the cursor in degrees
    public float contentRotation;//the rotation of the contents in degrees
    public bool enableContentsShadow;//if the contents show their shadow
    public Vector2 sliderContentsCellSize;//the cell size of the contents bar
    public Vector2 sliderContentsSpacing;//the spacing of the contents bar
}//END
