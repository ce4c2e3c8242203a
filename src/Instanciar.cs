using UnityEngine;

/// <summary>
/// Spawns one copy of prefab at this object's position and rotation when the scene starts.
/// </summary>
public class Instanciar : MonoBehaviour 
{
    
    public Transform prefab;
	// Use this for initialization
	void Start () 
    {
        Instantiate(prefab, transform.position, transform.rotation);
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
 
}
