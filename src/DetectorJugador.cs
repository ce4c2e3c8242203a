/*
 * Activates the player object for whichever character flag is set, stores that character's name in
 * the static JugadorInstanciado and clears the flag. jugadores runs once, from Start, so a flag
 * has to be true at that moment to take effect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DetectorJugador : MonoBehaviour
{
    public GameObject ActivarJugadorJalmera;
    public GameObject ActivarJugadorElravel;
    public GameObject ActivarJugadorDaltabex;

    /// <summary>
    /// Stays null if no flag was set. Being static, it keeps its value across scene loads.
    /// </summary>
    public static string JugadorInstanciado;


    // Use this for initialization
    void Start()
    {

        jugadores();
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void jugadores()
    {
        // When more than one flag is set, the last branch run wins: Daltabex, then Elravel, then
        // Jalmera.
        if (JalmeraTocado.JalmeraJuega)
        {
            ActivarJugadorJalmera.SetActive(true);
            ActivarJugadorElravel.SetActive(false);
            ActivarJugadorDaltabex.SetActive(false);
            JugadorInstanciado = "Jalmera";
            // With the flag cleared, a later call picks no character unless a button sets the flag
            // again.
            JalmeraTocado.JalmeraJuega = false;

        }
        if (ElravelTocado.ElravelJuega)
        {

            ActivarJugadorElravel.SetActive(true);
            ActivarJugadorDaltabex.SetActive(false);
            ActivarJugadorJalmera.SetActive(false);
            JugadorInstanciado = "Elravel";
            ElravelTocado.ElravelJuega = false;
        }
        if (DaltabexTocado.DaltabexJuega)
        {
            ActivarJugadorDaltabex.SetActive(true);
            ActivarJugadorElravel.SetActive(false);
            ActivarJugadorJalmera.SetActive(false);
            JugadorInstanciado = "Daltabex";
            DaltabexTocado.DaltabexJuega = false;

        }
    }
}
