/*
 * On start, creates a copy of the assigned analytics prefab, unless an active object tagged
 * "analytics" is already found.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class DontDestroy : MonoBehaviour {

    int Counter = 0;
    public  GameObject AnalyticsObj;

    void Awake () {


	}
	void Start () {
		if (GameObject.FindGameObjectWithTag ("analytics")) {
			Debug.Log ("AlreadyGenerated ::::::::");
		}
		else {
			Instantiate (AnalyticsObj);
		}
		}

    void OnButtonPressed(PointerEventData ev)
    {
        Debug.Log("btn :::::::::::: " + ev.selectedObject);
    }

}
