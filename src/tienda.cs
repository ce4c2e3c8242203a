using UnityEngine;

/// <summary>
/// Placeholder shop component with empty lifecycle methods, so attaching it has no effect.
/// </summary>
public class tienda : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
