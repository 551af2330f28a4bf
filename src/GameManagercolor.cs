using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Turns mouse or touch input each frame into line strokes or stamps under drawContents, using the
/// selected tool, content and thickness.
/// </summary>
public class GameManagercolor : MonoBehaviour
{
    int linesCount;

    public GameObject cursor;
    public GameObject linePrefab, stampPrefab;
    Linecolorandshape currentLine;
    Vector3 clickPosition;
    public Transform drawContents;
    public Transform toolContentsParent;
    /// <summary>
    /// Static and reset to false in Start, so nothing draws until another script sets it true.
    /// </summary>
    public static bool interactable;//if the user can interact
    public static bool clickDownOnDrawArea;//if the user clicked down in the draw area
    Vector3 cursorDefaultSize, cursorClickSize;//the cursor default size and click size
    public Sprite arrowSprite;//the image of the arrow cursor
    [HideInInspector]
    public Sprite currentCursorSprite;//the current tool sprite which will be the default cursor of the tool

    public Tool currentTool;//the tool currently used
    [HideInInspector]
    public Tool[] tools;//the list of all tools

    [HideInInspector]
    public ToolContent currentToolContent;//the tool content currently selected
    public ThicknessSize currentThickness;//the current thickness size selected

    public Image[] thicknessSizeImages;//the list of image which uses the selected color for every tool

    public static UIEventscoloranddshape uiEvents;//for calling events from sliders items and other ui items

    int currentSortingOrder;

    private void Awake()
    {
        uiEvents = FindObjectOfType<UIEventscoloranddshape>();
    }

    void Start()
    {
        tools = FindObjectsOfType<Tool>();//get all tools in the scene
        cursorDefaultSize = cursor.transform.localScale;//get the cursor local scale
        // The pressed cursor is the default scale divided by 1.2, e.g. 1.0 becomes about 0.83.
        cursorClickSize = cursorDefaultSize / 1.2f;//gte the size of the cursor to show when the user click down on the draw area



        //default parameter
        interactable = false;
        clickDownOnDrawArea = false;
        linesCount = 0;
        currentSortingOrder = 0;
        ChangeCursorToArrow();
        //INITIALIZE_TOOLS------------------------------------------------------------------
        if (currentTool != null)//if there's current tool selected
        {
            currentTool.EnableSelection();//enable the tool current selected's selection
            foreach (Tool tool in tools)//loop a tool throught the list of tools
            {
                // Tool.selectedContentIndex is static, so every tool shows its content at that
                // same index. The range check guards tools with fewer contents.
                if (tool.contents.Count > 0 && Tool.selectedContentIndex >= 0 && Tool.selectedContentIndex < tool.contents.Count && !tool.useAsCursor)//if the list of tools' content item is not empty
                                                                                                                                                       //if the tool content current selected index is valid and the tool is not use as cursor
                {
                    tool.GetComponent<Image>().sprite = tool.contents[Tool.selectedContentIndex].GetComponent<Image>().sprite;//set the tool image sprite as the same sprite of the tool content image current selected
                }
            }//END_FOREACH
        }//END_IF
        // Must run before ShowCurrentToolContents: it replaces each tool's contents with the
        // clones that the next call shows and selects.
        InstantiateToolsContents();//instantiate the tools' contents in the tool contents bar
        ShowCurrentToolContents();//show the current tool contents from the list of tool contents
    }

    // Update is called once per frame
    void Update()
    {
        // Runs before the interactable check so the cursor keeps following the pointer while
        // drawing is off.
        DrawCursor(Input.mousePosition);//update custom cursor ttransform to the current mouse position

        if (interactable == false)//if the canvas is not interactable
        {
            return;
        }

        if (currentTool == null)
            return;

        // Tools are matched by GameObject name; a tool object with any other name draws nothing.
        if (currentTool.name=="PencilTool" || currentTool.name == "EraserTool" || currentTool.name == "WaterColorTool" || currentTool.name == "PaintTool")
        {
            UseLineFeature();
        }
        else if (currentTool.name == "StampTool")
        {
            UseStampFeature();
        }
    }//end_func_Update

    void UseLineFeature()
    {

        if (Input.GetMouseButtonDown(0))//If user click down or use touch
        {
            SetCursorClickSize();//set the size of the cursor as the click size


            GameObject lineObj = Instantiate(linePrefab, Vector3.zero, Quaternion.identity);//instantiate the line prefab
            lineObj.transform.SetParent(drawContents);//move the lineObj transform under the drawContents transform
            lineObj.name = "Line";
            currentLine = lineObj.GetComponent<Linecolorandshape>();//get the line component of the lineObj

            linesCount++;
            // Lines and stamps share one counter, so each new stroke or stamp renders above
            // everything drawn earlier.
            currentSortingOrder++;
            currentLine.SetSortingOrder(currentSortingOrder);
            currentLine.SetMaterial(currentTool.drawMaterial);//set the line material
            currentLine.SetDotSprite(currentTool.lineDotSprite);//set the dot sprite of the line
            currentLine.createPaintLines = currentTool.createPaintLines;//set if the drawn line wiil create paint effet
            currentLine.SetDotScaleFactors(currentTool.lineDotScaleFactor);//set the line dot scale factor

            if (currentToolContent != null)//if the current tool content is selected
            {
                currentLine.SetColor(currentToolContent.value);//set the line color to the selected tool content color
            }
            if (currentThickness != null)
            {
                // Equal start and end width keeps the stroke uniform.
                currentLine.SetWidth(currentThickness.value, currentThickness.value);//set the  thickness line size
            }
        }
        else if (Input.GetMouseButtonUp(0))//if the user releases the button up
        {
            SetCursorDefaultSize();
            // Clearing currentLine stops the point adding below until the next press.
            currentLine = null;//clean the currentLine
        }

        // Also runs on the press frame, so a single tap still adds one point.
        if (currentLine != null)//if there is currentLine, draw the line
        {
            clickPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // z is flattened to 0 so every point lies on the 2D drawing plane, whatever the camera
            // depth.
            clickPosition.z = 0;
            currentLine.AddPoint(clickPosition);
        }
    }

    void UseStampFeature()
    {

        if (Input.GetMouseButtonDown(0))//If user click down or use touch
        {
            SetCursorClickSize();//set the size of the cursor as the click size
            clickPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            clickPosition.z = 0;


            GameObject stampObj = Instantiate(stampPrefab, clickPosition, Quaternion.identity);//instantiate the stamp prefab
            stampObj.name = "Stamp";
            stampObj.transform.SetParent(drawContents);//move the stampObj transform under the drawContents transform

            // Integer Random.Range excludes the maximum, so the tilt is a whole degree from -15 to
            // 14.
            stampObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, Random.Range(-15, 15)));

            currentSortingOrder++;
            SpriteRenderer spriteRenderer = stampObj.GetComponent<SpriteRenderer>();//get the sprite renderer
            // Requires currentToolContent; the stamp copies the selected content's Image sprite.
            spriteRenderer.sprite = currentToolContent.GetComponent<Image>().sprite;
            spriteRenderer.sortingOrder = currentSortingOrder;
        }
        else if (Input.GetMouseButtonUp(0))//if the user releases the button up
        {
            SetCursorDefaultSize();
        }
    }//END_FUNC

    void DrawCursor(Vector3 clickPosition)
    {
        if (cursor == null)//if the cursor object has no assigned
            return;
        clickPosition = Camera.main.ScreenToWorldPoint(clickPosition);
        clickPosition.z = 0;
        cursor.transform.position = clickPosition;
    }//END_FUNC

    public void SetCursorDefaultSize()
    {
        cursor.transform.localScale = cursorDefaultSize;
    }//END_FUNC

    public void SetCursorClickSize()
    {
        cursor.transform.localScale = cursorClickSize;
    }//END_FUNC

    public void SetCursorSprite(Sprite sprite)
    {
        cursor.GetComponent<SpriteRenderer>().sprite = sprite;
    }//END_FUNC

    public void ChangeCursorToArrow()
    {
        cursor.GetComponent<SpriteRenderer>().sprite = arrowSprite;//change the sprite of this gameObject to arrow Sprite
        // The cursor needs a child named Shadow, which mirrors the main sprite.
        cursor.transform.Find("Shadow").GetComponent<SpriteRenderer>().sprite = arrowSprite;//change the sprite of the shadow to arrow Sprite

        Quaternion rot = cursor.transform.rotation;//get the current rotation
        Vector3 euler = rot.eulerAngles;//move the rotation to euler angle
        // The arrow is tilted to -50 degrees; tool sprites use the tool's own cursorRotation
        // instead.
        euler.z = -50f;//set the rotation
        rot.eulerAngles = euler;//move back the euler rotation to the rotation
        cursor.transform.localRotation = rot;
    }//END_FUNC

    public void ChangeCursorToCurrentSprite()
    {
        if (currentTool == null)
            return;
        cursor.GetComponent<SpriteRenderer>().sprite = currentCursorSprite;//change the sprite of this gameObject to currentCursorSprite
        cursor.transform.Find("Shadow").GetComponent<SpriteRenderer>().sprite = currentCursorSprite;//change the sprite of the shadow to currentCursorSprite

        cursor.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, currentTool.cursorRotation));//set the rotation of the sprite cursor
    }

    public void ChangeThicknessSizeColor()
    {
        if (currentToolContent == null)//if there is no content assigned
        {
            Debug.Log("currentToolContent is undefined");
            return;
        }

        if (thicknessSizeImages != null)
        {
            foreach (Image thicknessSizeImage in thicknessSizeImages)//for every thickness size image
            {
                thicknessSizeImage.color = currentToolContent.value;//change to color of the image to the current content color
                // currentThickness must be set whenever images are listed. Its image is matched by
                // instance so its selection is restored after recolouring.
                if (thicknessSizeImage.gameObject.GetInstanceID() == currentThickness.gameObject.GetInstanceID())//if the thickness size image is the same of the current thickness size selected
                {
                    currentThickness.EnableSelection();//enable the thickness size Selection
                }
            }
        }
    }//END_FUNC

    public void InstantiateToolsContents()//instantiate the content gamobject of the tools
    {
        if (toolContentsParent == null)//if the toolContentsParent is not assigned
        {
            Debug.Log("toolContentsParent is undefined");
            return;
        }

        //remove the childrens first from the toolsContentsParent in case there is previous childrens gameobject
        foreach (Transform child in toolContentsParent)
        {
            // Destroy takes effect after the frame, so the loop still sees every child and old
            // items vanish only afterwards.
            Destroy(child.gameObject);//destroy the child game object
        }


        foreach (Tool tool in tools)//for every tool in the list of tools
        {
            Vector3 rot = new Vector3(0, 0, tool.contentRotation);//create new vector3 rotation

            for (int i = 0; i < tool.contents.Count; i++)//for every contents of the tool
            {
                if (tool.contents[i] == null)//if the contents is empty
                {
                    // Null entries and entries without a ToolContent are skipped and stay in the
                    // list unchanged.
                    continue;
                }

                if (tool.contents[i].GetComponent<ToolContent>() == null)//if the contents has no Tool content
                {
                    continue;
                }


                GameObject contentObj = Instantiate(tool.contents[i].gameObject, Vector3.zero, Quaternion.identity);//instantiate the gameobject
                contentObj.name = tool.contents[i].name;
                print("c name" + contentObj.name);
                contentObj.transform.SetParent(toolContentsParent);//move the transform gameObject under the toolsContentsParent
                contentObj.transform.localScale = Vector3.one;//change the local scale of the content transform
                contentObj.transform.rotation = Quaternion.Euler(rot);//rotate the content gameObject

                Button btn = contentObj.GetComponent<Button>();

                if (btn != null)
                    btn.onClick.AddListener(() => uiEvents.ToolContentClickEvent(contentObj.GetComponent<ToolContent>()));

                // All clones start hidden; only the current tool's become visible below.
                contentObj.SetActive(false);//set to inactive the contentObj

                if (currentTool != null)//if there is a current tool assigned
                {
                    if (currentTool.enableContentsShadow == true)//if the current tool contents has shadow sprite
                    {
                        // Every content needs a Shadow component whenever a current tool is set.
                        contentObj.GetComponent<Shadow>().enabled = true;//set the shadow to enabled
                    }
                    else//if the current tool contents has no shadow
                    {
                        contentObj.GetComponent<Shadow>().enabled = false;//set the shadow to disabled
                    }

                    if (currentTool.GetInstanceID() == tool.GetInstanceID())
                    {
                        contentObj.SetActive(true);
                    }

                }//END_IF
                // The list now points at the clone instead of the original. Later lookups and
                // later calls to this method work on the instances in the bar.
                tool.contents[i] = contentObj.transform;//assign the instantiate contentObj with the current tool in the content container
            }//END-FOR
        }
    }

    public void ShowCurrentToolContents()//show the current tool's contents gameobject in the toolsContentsParent container
    {
        if (currentTool == null)
        {
            Debug.Log("Current tool is undefined");
            return;
        }

        if (toolContentsParent == null)//if the toolContentsParent is not assigned
        {
            return;
        }

        GridLayoutGroup slider = toolContentsParent.GetComponent<GridLayoutGroup>();//get the grid layout of the toolContentsParent
        // toolContentsParent must carry a GridLayoutGroup; each tool sets its own cell size and
        // spacing.
        slider.cellSize = currentTool.sliderContentsCellSize;//set the cell size of the current tool
        slider.spacing = currentTool.sliderContentsSpacing;//set the spacing of the contents bar

        for (int i = 0; i < currentTool.contents.Count; i++)//for every contents of the current tool
        {
            if (currentTool.contents[i] == null)//content is does not exist
            {
                continue;
            }

            if (currentTool.contents[i].GetComponent<ToolContent>() == null)//if the contents has no Tool content
            {
                continue;
            }

            currentTool.contents[i].gameObject.SetActive(true);//show the current tool content gameObject

            ToolContent toolContentCurrentItem = currentTool.contents[i].GetComponent<ToolContent>();//get the tool content component of the gameobject

            if (currentTool.enableContentsShadow == true)//if the current tool contents has shadow sprite
            {
                currentTool.contents[i].GetComponent<Shadow>().enabled = true;//set the shadow to enabled
            }
            else//if the current tool contents has no shadow
            {
                currentTool.contents[i].GetComponent<Shadow>().enabled = false;//set the shadow to disabled
            }

            // If the static index is out of range for this tool, currentToolContent and the cursor
            // sprite keep their earlier values.
            if (Tool.selectedContentIndex == i)//if the indeex is the same to the tool content index current selected
            {
                toolContentCurrentItem.EnableSelection();//enable the tool content selection
                if (currentTool.useAsCursor == false)//if the currentTool is not use as the cursor
                {
                    currentCursorSprite = currentTool.contents[i].GetComponent<Image>().sprite;//change the currentCursorSprite to the sprite image of the content
                }
                currentToolContent = toolContentCurrentItem;//assign the toolContentCurrentItem to the currentToolContent
            }
        }//END_FOR

        // Recolours the thickness images with the newly selected content colour.
        ChangeThicknessSizeColor();
    }//END_FUNC


    public void HideToolContents(Tool tool)
    {
        if (tool == null)//tool does not exist
        {
            return;
        }
        foreach (Transform toolContent in tool.contents)//for every transform in the content container
        {
            if (toolContent != null)//if the transform exists
            {
                toolContent.gameObject.SetActive(false);//hide the tool
            }
        }
    }//END_FUNC

    public void ShowToolContents(Tool tool)
    {
        if (tool == null)//tool does not exist
        {
            return;
        }

        foreach (Transform toolContent in tool.contents)//for every transform in the content container
        {
            if (toolContent != null)//if the transform exists
            {
                toolContent.gameObject.SetActive(true);//show the tool
            }
        }
    }//END_FUNC


    public void CleanScreen()
    {
        if (drawContents == null)//if the drawContents container is not assigned
        {
            return;
        }
        foreach (Transform child in drawContents)//for every transform under the drawContents container
        {
            Destroy(child.gameObject);//remove or destroy the children's gameObject
        }
        // Restarting the sort order at zero matches the removal of every drawn object.
        linesCount = 0;
        currentSortingOrder = 0;
    }//END_FUNC
}//END
