using UnityEngine;

/// <summary>
/// Scrolls the texture sideways while the player is moving.
/// </summary>
public class Scroll : MonoBehaviour 
{
    public float velocidad;
    public Renderer rend;
    private float pos;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (MoverElravel.ElravelMoviendose)
        {
            // Adds a fixed step per frame, so scrolling speed depends on frame rate.
            pos += velocidad;
            // Wrapping keeps the offset between 0 and 1; the texture repeats, so nothing jumps.
            if (pos > 1)
            {
                pos -= 1;
            }
            rend = GetComponent<Renderer>();
            // Renderer.material makes a per-object copy of the material, leaving the shared asset
            // untouched.
            rend.material.mainTextureOffset = new Vector2(pos, 0);
        }
    }
}
