/*
 * When the player enters this trigger, the music stops, static flags halt the backgrounds and
 * character, and the end screen and its sound play; seven seconds later the shared scores and
 * mission flags are reset and the Menu scene loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Finish-line trigger: the player entering starts the end sequence.
/// </summary>
public class terminar : MonoBehaviour {
	public AudioSource AudioArriba, AudioAbajo;
	public AudioSource audio;
	public GameObject canvaFin;
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag != "Player")
			return;
		AudioArriba.Stop ();
		AudioAbajo.Stop ();
		MoverFondo.moverScroll = 2;
		MoverFondoCiudad.moverScroll2 = 2;
		MoverElravel.inicia = 3;
		canvaFin.SetActive (true);
		audio.Play ();
		StartCoroutine(VolverAlMenu());
	}
	IEnumerator VolverAlMenu() {
		yield return new WaitForSeconds(7);
		CamaraElravel.modo = 3;
		// Static fields outlive scene loads, so without these resets the next run would start with
		// these values left over.
		MoverFondo.fon1 = 0;
		MoverFondoCiudad.fon2 = 0;
		Puntos.puntos = 0;
		Puntos.mision1Completado = false;
		controlPuntos.mision2Inicia = false;
		puntosMision2.puntos2 = 0;
		puntosMision2.mision3Inicia = false;
		puntosMision3.puntos4 = 0;
		SceneManager.LoadScene("Menu");
	}
}
