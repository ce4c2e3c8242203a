/*
 * When an object tagged Player enters the trigger, sets collisionPlayer and moves the assigned
 * prefab to a fixed point.
 */
using UnityEngine;

public class Bloque : MonoBehaviour {

    public bool collisionPlayer;
    public Transform prefab;
    Rigidbody2D body;
	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
      
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            collisionPlayer = true;
            body = prefab.GetComponent<Rigidbody2D>();
            // The target is an absolute world position, not relative to this block.
            prefab.transform.position = new Vector3(-1.1f, 0.84f, 0f);            
           
        }
    }
}
