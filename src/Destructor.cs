using UnityEngine;

/// <summary>
/// Removes any "Piso" object that reaches this trigger, clearing spent platforms.
/// </summary>
public class Destructor : MonoBehaviour 
{
    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if  (other.gameObject.tag.Equals("Piso"))
        {
            Destroy(other.gameObject);
        }

    }

}
