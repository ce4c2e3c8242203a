using UnityEngine;
using System.Collections;

/// <summary>
/// The countdown canvas: each time it is shown, starts the run 3 seconds later and hides itself.
/// </summary>
public class contador3 : MonoBehaviour
{
    public static bool ActivarFondo;

    void OnEnable()
    {
        StartCoroutine(Contar());
    }

    IEnumerator Contar()
    {
        yield return new WaitForSeconds(3);
        MoverElravel.inicia = 1;
        ActivarFondo = true;
        gameObject.SetActive(false);
    }
}
