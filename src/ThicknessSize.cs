/// <summary>
/// A thickness item: the width of the lines drawn.
/// </summary>
public class ThicknessSize : SelectableItem
{
    public float value;//the width of the line
}//END
