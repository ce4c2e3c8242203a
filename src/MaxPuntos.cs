using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shows the best score stored under the key "Recor", which is 0 when the key has never been saved.
/// </summary>
public class MaxPuntos : MonoBehaviour 
{
    public Text record;

    private int obtenido;


	// Use this for initialization
	void Start () 
    {
        obtenido = PlayerPrefs.GetInt("Recor");
        record.text = "Record = " + obtenido.ToString();

	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Read again every frame, so a new record shows up without reloading the scene.
        obtenido = PlayerPrefs.GetInt("Recor");
        record.text = "Record = " + obtenido.ToString();
    }
}
