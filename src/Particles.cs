using UnityEngine;

/// <summary>
/// Plays this object's particle effect when the player enters its trigger.
/// </summary>
public class Particles : MonoBehaviour 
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
        if (other.CompareTag("Player"))
        {
            // Needs a ParticleSystem on the same object; GetComponent returns null otherwise.
            GetComponent<ParticleSystem>().Play();
        }
    }
}
