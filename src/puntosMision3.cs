using UnityEngine;

/// <summary>
/// The mission 3 score: counts once mission 3 has begun.
/// </summary>
public class puntosMision3 : MonoBehaviour
{
    public static int puntos4 = 0;

    // Use this for initialization
    void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
    }

    void IncrementarPuntos(Notification notificacion)
    {
        if (puntosMision2.mision3Inicia)
        {
            puntos4 = puntos4 + (int)notificacion.data;
        }
    }
}
