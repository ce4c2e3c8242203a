using UnityEngine;

/// <summary>
/// Shows a dialogue once on any contact and sets MoverElravel's state to 3.
/// </summary>
public class CarMovement : MonoBehaviour {
    public GameObject bubble;
    public AudioSource dialogo;
    private void OnTriggerEnter2D(Collider2D collider)
    {
        bubble.SetActive(true);
        dialogo.Play();
        gameObject.SetActive(false);
        // Runs after this object is disabled; the rest of the method still completes.
        MoverElravel.inicia = 3;
    }
}
