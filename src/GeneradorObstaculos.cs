/*
 * Obstacle that costs the player points on contact. It takes 2 from the main score, and also from
 * the mission 2 and mission 3 scores when those missions are active. It then plays the explosion
 * sound, spawns the message and barrel animation, and destroys itself.
 */
using UnityEngine;


public class GeneradorObstaculos : MonoBehaviour 
{
    public GameObject AnimBarril;
    public GameObject Mensaje;
    public GameObject PosicionDelMensaje;
    public AudioSource audioExplosion;




    // Use this for initialization
    void Start () 
    {
      
    }

    // Update is called once per frame
    void Update () 
    {
       
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("Player"))
        {

            // Scores at or below 2 drop to 0, so they never go negative: 1 becomes 0, while 5
            // becomes 3.
            if (Puntos.puntos <= 2)
            {
                Puntos.puntos = 0;
            }
            else
            {
                Puntos.puntos = Puntos.puntos - 2;
            }

            if (controlPuntos.mision2Inicia)
            {
                if (puntosMision2.puntos2 <= 2)
                {
                    puntosMision2.puntos2 = 0;
                }
                else
                {
                    puntosMision2.puntos2 = puntosMision2.puntos2 - 2;
                }
            }

            // Mission 3 depends on a flag held by puntosMision2, not by controlPuntos.
            if (puntosMision2.mision3Inicia)
            {
                if (puntosMision3.puntos4 <= 2)
                {
                    puntosMision3.puntos4 = 0;
                }
                else
                {
                    puntosMision3.puntos4 = puntosMision3.puntos4 - 2;
                }

            }
                audioExplosion.Play();
                // The message appears at the marker object's position, not at the obstacle.
                Instantiate(Mensaje, PosicionDelMensaje.transform.position, Quaternion.identity);   
                // The barrel animation spawns where the obstacle stood.
                Instantiate(AnimBarril, transform.position, Quaternion.identity);            
                Destroy(gameObject);
        }
    }
}
