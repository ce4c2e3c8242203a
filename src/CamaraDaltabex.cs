/*
 * Each LateUpdate keeps the camera 3 units to the right of the Player-tagged object, leaving y and
 * z as they are.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CamaraDaltabex : MonoBehaviour
{
    public GameObject player;

    private void LateUpdate()
    {

        // The player is fetched again each frame; with no Player-tagged object the test is false
        // and the camera stays put.
        if (player = GameObject.FindWithTag("Player"))
        {
           transform.position = new Vector3(player.transform.position.x + 3, transform.position.y, transform.position.z);

        }
    }
}
