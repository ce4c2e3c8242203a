/*
 * Sets the shared static pulsado while the pointer is held on this right-side element and clears
 * it on release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ElementoInteractivoBotonsDerecha : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public static bool pulsado;


    public void OnPointerDown(PointerEventData eventData)
    {
        pulsado = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pulsado = false;
    }
}
