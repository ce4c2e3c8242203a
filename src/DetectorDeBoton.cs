using UnityEngine;

/// <summary>
/// Copies the three on-screen buttons into static flags every frame so other scripts can read them
/// without a reference.
/// </summary>
public class DetectorDeBoton : MonoBehaviour {

    public static bool DerechaPulsado;
    public static bool IzquierdaPulsado = false;
    public static bool SaltarPulsado;

    public ElementoInteractivo BotonSaltar;
    public ElementoInteractivo BotonIzquierda;
    public ElementoInteractivo BotonDerecha;

   

    // Use this for initialization
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        // Each flag follows its button both ways, true while held and false once released.
        if (BotonSaltar.pulsado)
        {
            SaltarPulsado = true;
        }
        else
        {
            SaltarPulsado = false;
        }
        if (BotonIzquierda.pulsado)
        {
            IzquierdaPulsado = true;
           
      
        }
        else
        {
            IzquierdaPulsado = false;
        }
        if (BotonDerecha.pulsado)
        {
            DerechaPulsado = true;
         
        }
        else
        {
            DerechaPulsado = false;
        }
    }
}
