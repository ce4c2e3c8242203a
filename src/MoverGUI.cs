/*
 * Lets a UI element be dragged. Each drag event moves the element to the mouse position. From drag
 * begin to drag end, the static itemBeginDragged holds the element being dragged. Update
 * separately logs touch phases.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MoverGUI : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Null when no drag is in progress, and shared by all instances.
    /// </summary>
    public static GameObject itemBeginDragged;
    Vector3 startPosition;

    // Use this for initialization
    void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {

	    // For debugging only: logs each touch phase once.
	    foreach (Touch toque in Input.touches)
        {
            // Stationary and Canceled phases match no case and are not logged.
            switch (toque.phase)
            {
                case TouchPhase.Began:
                    Debug.Log("Dedo toca pantalla");
                    break;

                case TouchPhase.Moved:
                    Debug.Log("Dedo se mueve en la  pantalla");
                    break;

                case TouchPhase.Ended:
                    Debug.Log("Dedo deja pantalla");
                    break;
            }

        }
    }
    #region IDragHandler implementation
    public void OnDrag(PointerEventData eventData)
    {
        // Input.mousePosition is in screen pixels, so the element follows the pointer on screen.
        transform.position = Input.mousePosition;
    }
    #endregion

    #region IBeginDragHandler implementation
    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeginDragged = gameObject;
        startPosition = transform.position;

    }
    #endregion

    #region IEndDragHandler implementation
    public void OnEndDrag(PointerEventData eventData)
    {
        itemBeginDragged = null;
    }
    #endregion
}
