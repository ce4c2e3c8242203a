/*
 * Resets the static game state and returns to the character selection scene. It resets the scroll
 * modes, sets camera mode 3, zeroes every mission score and flag, and resets MoverElravel's state
 * and speed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RegresaMenuBoton : MonoBehaviour
{
    public GameObject CanvaInstrucciones;


    public void regresarMenu()
    {
        MoverFondo.moverScroll = 2;
        MoverFondoCiudad.moverScroll2 = 2;
        CamaraElravel.modo = 3;
        MoverFondo.fon1 = 0;
        MoverFondoCiudad.fon2 = 0;
        Puntos.puntos = 0;
        Puntos.mision1Completado = false;
        controlPuntos.mision2Inicia = false;
        puntosMision2.puntos2 = 0;
        puntosMision2.mision3Inicia = false;
        puntosMision3.puntos4 = 0;
        MoverElravel.inicia = 3;
        CanvaInstrucciones.SetActive(true);

        // Static values survive LoadScene, so they have to be reset here or the next run starts
        // with the old ones.
        MoverElravel.velocidadMovimiento = 2.5f;
        SceneManager.LoadScene("Seleccion personaje");

    }
}
