using UnityEngine;

/// <summary>
/// Begins mission 2 once mission 1 is complete.
/// </summary>
public class controlPuntos : MonoBehaviour
{
    public static bool mision2Inicia;

    // Update is called once per frame
    void Update()
    {
        if (Puntos.mision1Completado)
        {
            mision2Inicia = true;
        }
    }
}
