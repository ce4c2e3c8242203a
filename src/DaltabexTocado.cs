/*
 * Character button. Pressing it sets the static DaltabexJuega and enables the touch sound object,
 * and releasing it clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class DaltabexTocado : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    public static bool DaltabexJuega;
    public GameObject SonidoTocado;

    public void OnPointerDown(PointerEventData eventData)
    {
        // DetectorJugador reads this flag in its Start.
        DaltabexJuega = true;
        SonidoTocado.SetActive(true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        DaltabexJuega = false;
    }
}
