using UnityEngine;

/// <summary>
/// Removes the barrel animation object tiempo seconds after it appears.
/// </summary>
public class DestruirAnimBarril : MonoBehaviour 
{
    public float tiempo;


    // Use this for initialization
    void Start() {
       
    }

    // Update is called once per frame
    void Update() 
    {
        // Called every frame, so the destroy is scheduled again each frame; the object still goes
        // once tiempo has passed.
        Destroy(gameObject, tiempo);
    }
}
