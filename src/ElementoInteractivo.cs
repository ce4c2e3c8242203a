/*
 * Touch button that keeps pulsado true while it is held. On release it also closes the
 * instructions canvas and shows the pause button, the score UI, the countdown canvas and the touch
 * controls.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ElementoInteractivo : MonoBehaviour, IPointerDownHandler, IPointerUpHandler 
{
    /// <summary>
    /// DetectorDeBoton and SelecionJugardor poll this every frame.
    /// </summary>
    public bool pulsado;

    public GameObject canvaInstrucciones;
    public GameObject canvaCont3;
    public GameObject activarCanvaTouch;
    public GameObject reto;
    public GameObject puntos;
    public GameObject image;
    public GameObject BotonPausa;


    public void OnPointerDown(PointerEventData eventData)
    {
        this.pulsado = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Each release touches every referenced object, so all of them must be assigned.
        this.pulsado = false;

        BotonPausa.SetActive(true);

        reto.SetActive(true);
        puntos.SetActive(true);
        image.SetActive(true);

        canvaInstrucciones.SetActive(false);
        canvaCont3.SetActive(true);
        activarCanvaTouch.SetActive(true);
    }
}
