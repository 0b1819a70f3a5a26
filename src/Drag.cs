/*
 * Lets the player drag this object with the mouse. On press it records the offset between the
 * object and the cursor's world point, and it lifts the sprite to sorting order 100. While
 * dragging, the object follows the cursor at z 10. On release it restores the sorting order saved
 * in GameManager.Instance.Old_Layer. Each of the three phases raises its matching event for
 * listeners.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only the z of this field is read, as the depth passed to ScreenToWorldPoint. Nothing in this
    /// class assigns it, so that depth stays 0.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;
    public GameObject fruit;

    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        // The previous order is kept on the shared GameManager, so one saved value serves
        // whichever object is being dragged at the time.
        GameManager.Instance.Old_Layer = this.gameObject.GetComponent<SpriteRenderer>().sortingOrder;
        this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 100;
        Debug.Log("mouse down");
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    public void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 10);
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    public void OnMouseUp()
    {
        Cursor.visible = true;
        this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = GameManager.Instance.Old_Layer;
        Debug.Log("show up.........");
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

    }

}
