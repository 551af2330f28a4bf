using UnityEngine;


public class ConfirmDialogcoloranddrawing : MonoBehaviour
{
    public Animator animator;//the animator of this game object
    [HideInInspector]
    public bool visible;//is this view visible?
    public Animator whiteAreaAnimator;

    // Use this for initialization
    void Start()
    {
        if (animator == null)//if the view has no selected animator
        {
            animator = GetComponent<Animator>();//try get the animator component
        }

        if (whiteAreaAnimator == null)
        {
            // Falls back to an object named whiteArea. Find returns null when it is absent, and
            // GetComponent then throws.
            whiteAreaAnimator = GameObject.Find("whiteArea").GetComponent<Animator>();//try get the animator component
        }
    }

    //Show the view

    public void Show()
    {
        visible = true;//Set the view visibility to true
        whiteAreaAnimator.SetTrigger("Running");
        // Clears Off before triggering On; Hide does the reverse, so only one of the two is
        // requested.
        animator.SetBool("Off", false);
        animator.SetTrigger("On");//set the animator On parameter to true
    }
    //Hide the view
    public void Hide()
    {
        visible = false;
        whiteAreaAnimator.SetBool("Running", false);
        animator.SetBool("On", false);
        animator.SetTrigger("Off");
    }
}//END
