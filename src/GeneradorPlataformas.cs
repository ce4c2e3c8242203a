/*
 * While enabled, spawns a random prefab from obj at this position and calls itself again after a
 * random delay between tiempoMin and tiempoMax.
 */
using UnityEngine;

public class GeneradorPlataformas : MonoBehaviour 
{
    public GameObject[] obj;
    public float tiempoMin = 1.25f;
    public float tiempoMax = 2.75f;
    /// <summary>
    /// This flag is static and shared by every generator, so disabling any one of them stops the
    /// loops of all of them.
    /// </summary>
    public static bool activarGenerador = true;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnEnable()
    {
        activarGenerador = true;
        Generar();
    }

    void OnDisable()
    {
        activarGenerador = false;
    }


    public void Generar()
    {
        if (activarGenerador)
        { 
            // Random.Range with int arguments excludes the max, so every index is valid.
            Instantiate(obj[Random.Range(0, obj.Length)], transform.position, Quaternion.identity);
            Invoke("Generar", Random.Range(tiempoMin, tiempoMax));
        }
    }
}
