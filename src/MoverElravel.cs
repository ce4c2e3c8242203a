using UnityEngine;

/// <summary>
/// Runs the player right while inicia is not 3; 3 holds it still.
/// </summary>
public class MoverElravel : MonoBehaviour
{
    public static int inicia = 3;
    public static float velocidadMovimiento = 2.5f;
    public static bool ElravelMoviendose;

    // Update is called once per frame
    void Update()
    {
        if (inicia != 3)
        {
            transform.position = new Vector3(transform.position.x + velocidadMovimiento * Time.deltaTime, transform.position.y, transform.position.z);
            ElravelMoviendose = true;
        }
        else
        {
            ElravelMoviendose = false;
        }
    }
}
