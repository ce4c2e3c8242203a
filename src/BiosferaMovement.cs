/*
 * On any trigger contact, shows the bubble, plays the dialogue and disables its own object.
 */
using UnityEngine;

public class BiosferaMovement : MonoBehaviour {
    public GameObject bubble;
    public AudioSource dialogo;
    private void OnTriggerEnter2D(Collider2D collider)
    {
        bubble.SetActive(true);
        dialogo.Play();
        gameObject.SetActive(false);
    }
}
