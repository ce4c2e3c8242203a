using UnityEngine;

/// <summary>
/// The mission 2 score: counts once mission 2 has begun, until it goes past 38, after which
/// mission 3 begins.
/// </summary>
public class puntosMision2 : MonoBehaviour
{
    public static int puntos2 = 0;
    public static bool mision3Inicia;

    // Use this for initialization
    void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
    }

    void IncrementarPuntos(Notification notificacion)
    {
        if (controlPuntos.mision2Inicia)
        {
            if (puntos2 <= 38)
            {
                puntos2 = puntos2 + (int)notificacion.data;
            }
            else
            {
                mision3Inicia = true;
            }
        }
    }
}
