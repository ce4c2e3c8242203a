/*
 * Shows the static score each frame and adds to it when an IncrementarPuntos notification arrives.
 * Once the score is past 38, further notifications set mision1Completado instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Puntos : MonoBehaviour 
{



    public static int puntos = 0;
    public Text puntosUI;
    private int puntosAincrementar;
    public static bool mision1Completado;
	// Use this for initialization
	void Start () 
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");


	}
	
	// Update is called once per frame
	void Update ()
    {

        puntosUI.text = puntos.ToString();
	}

    void IncrementarPuntos(Notification notificacion)
    {
        // Points are added while the score is at or below 38, so it can go over 38: 38 plus 5
        // gives 43, and the next notification marks mission 1 done.
        if (puntos <= 38)
        {
            // The notification's data has to be a boxed int, or this cast throws.
            puntosAincrementar = (int)notificacion.data;

            puntos = puntos + puntosAincrementar;

            puntosUI.text = puntos.ToString();
        }
        else
        {
            mision1Completado = true;


        }
       
    }
}
