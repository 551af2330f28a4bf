using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The drawing scene's UI events: the tool, content and thickness buttons, and the pointer entering
/// and leaving the draw area.
/// </summary>
public class UIEventscoloranddshape : MonoBehaviour
{
    GameManagercolor gameManager;

    void Awake()
    {
        gameManager = FindObjectOfType<GameManagercolor>();
    }

    public void ToolClickEvent(Tool tool)
    {
        gameManager.HideToolContents(gameManager.currentTool);//hide the contents of the tool used before
        gameManager.currentTool = tool;
        tool.EnableSelection();
        gameManager.ShowCurrentToolContents();
        if (tool.useAsCursor)//if the tool's own image is the cursor
            gameManager.currentCursorSprite = tool.GetComponent<Image>().sprite;
    }//END_FUNC

    public void ToolContentClickEvent(ToolContent toolContent)
    {
        Tool.selectedContentIndex = gameManager.currentTool.contents.IndexOf(toolContent.transform);
        gameManager.ShowCurrentToolContents();
    }//END_FUNC

    public void ThicknessClickEvent(ThicknessSize thicknessSize)
    {
        gameManager.currentThickness = thicknessSize;
        thicknessSize.EnableSelection();
    }//END_FUNC

    public void DrawAreaPointerEnter()
    {
        GameManagercolor.interactable = true;
        gameManager.ChangeCursorToCurrentSprite();
    }//END_FUNC

    public void DrawAreaPointerExit()
    {
        GameManagercolor.interactable = false;
        gameManager.ChangeCursorToArrow();
    }//END_FUNC
}//END
