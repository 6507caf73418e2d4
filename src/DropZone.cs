/*
 * Accepts dragged objects that carry StartDragAndDrop and makes this transform their new parent,
 * so they land here when the drag ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DropZone : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
    public void OnDrop(PointerEventData eventData)
    {
        Debug.Log("abcd");
        StartDragAndDrop d = eventData.pointerDrag.GetComponent<StartDragAndDrop>();
        if (d != null)
        {
            // The drag handler reparents to this value in OnEndDrag, so this assignment decides
            // where the object settles.
            d.parentToReturnTo = this.transform;
            d.transform.position = Vector3.zero;
            Debug.Log("eyeye");
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        
        
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        
        
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
