using UnityEngine;

/// <summary>
/// An item of a tool's contents: a colour, or a stamp shown by its Image.
/// </summary>
public class ToolContent : SelectableItem
{
    public Color value = Color.white;//the colour of the content
}//END
