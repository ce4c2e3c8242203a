/*
 * While the linked ElementoInteractivo is held, plays this object's sound, stops the main camera's
 * audio, shows the loading text and loads the game scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SelecionJugardor : MonoBehaviour {

    public ElementoInteractivo pulsado;

    public GameObject loadingScreenBG;
    public Text textLoading;



    private void Update()
    {
        if (pulsado.pulsado)
        {
            // Needs an AudioSource both on this object and on the main camera.
            GetComponent<AudioSource>().Play(); Camera.main.GetComponent<AudioSource>().Stop();


            loadingScreenBG.SetActive(true);
            textLoading.gameObject.SetActive(true);


            textLoading.text = "Cargando...";


            SceneManager.LoadScene("game");


        }
    }
}
