/*
 * Loads the scene named in NivelAcargar retraso seconds after Start. ActivarCarga can also be run
 * from the inspector's context menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SiguienteNivel : MonoBehaviour
{
    public string NivelAcargar;
    public float retraso;

    [ContextMenu("ActivarCarga")]
    public void ActivarCarga()
    {
        // Invoke finds CargaNivel by its name, so renaming that method stops the load.
        Invoke("CargaNivel", retraso);
    }
    private void CargaNivel()
    {
        SceneManager.LoadScene(NivelAcargar);
    }
	// Use this for initialization
	void Start ()
    {
        ActivarCarga();
    }

}
