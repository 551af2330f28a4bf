using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An item of the drawing scene's bars that can be selected: a tool, a tool content or a thickness
/// size.
/// </summary>
public class SelectableItem : MonoBehaviour
{
    /// <summary>
    /// Shows this item's image at full alpha, and every other item of its kind under the same parent
    /// at half alpha.
    /// </summary>
    public void EnableSelection()
    {
        if (transform.parent == null)//if the item has no siblings
        {
            SetAlpha(this, 1f);
            return;
        }
        foreach (Transform sibling in transform.parent)
        {
            SelectableItem item = sibling.GetComponent<SelectableItem>();
            if (item != null && item.GetType() == GetType())//if the sibling is an item of the same kind
            {
                SetAlpha(item, item == this ? 1f : 0.5f);
            }
        }
    }//END_FUNC

    static void SetAlpha(SelectableItem item, float alpha)
    {
        Image image = item.GetComponent<Image>();
        Color color = image.color;
        color.a = alpha;
        image.color = color;
    }//END_FUNC
}//END
