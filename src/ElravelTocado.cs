/*
 * Character button. Pressing it sets the static ElravelJuega and enables the touch sound object,
 * and releasing it clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ElravelTocado : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    public static bool ElravelJuega;
    public GameObject SonidoTocado;

    public void OnPointerDown(PointerEventData eventData)
    {

        // DetectorJugador reads this flag in its Start.
        ElravelJuega = true;
        SonidoTocado.SetActive(true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        ElravelJuega = false;
    }
}
