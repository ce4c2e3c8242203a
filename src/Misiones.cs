using UnityEngine;

/// <summary>
/// Opens the missions panel, pausing platforms and touch input, and closes it again.
/// </summary>
public class Misiones : MonoBehaviour {

    public GameObject canvaMisiones;
    public GameObject canvaBotonTouch;
    public GameObject canvaCont3;
    public GameObject Plataforma;
    public GameObject Plataforma2;

    public void MostrarMisiones()
    {
        Plataforma.SetActive(false);
        Plataforma2.SetActive(false);

        // Setting inicia to 3 switches MoverElravel into the state used while the panel is open.
        MoverElravel.inicia = 3;

        canvaMisiones.SetActive(true);
        canvaBotonTouch.SetActive(false);

        // Clears contador3's background flag while the missions are shown.
        contador3.ActivarFondo = false;
    }
    public void ocultarMisiones()
    {
        canvaMisiones.SetActive(false);
        canvaBotonTouch.SetActive(true);

        // The touch controls, the countdown and the platforms come back.
        canvaCont3.SetActive(true);
        Plataforma.SetActive(true);
        Plataforma2.SetActive(true);
       
    }
}
