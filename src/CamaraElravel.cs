/*
 * LateUpdate runs after the frame's movement, so the camera reads where the player ended up. The
 * static modo can be set by other classes and selects one of three vertical positions.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Follows the player 3 units ahead on x and fixes z at -8; modo picks the vertical behaviour.
/// </summary>
public class CamaraElravel : MonoBehaviour
{


    public GameObject player;
  /// <summary>
  /// Values other than 1, 2 or 3 match no case and leave the camera where it is.
  /// </summary>
  public static int modo = 1;


    private void LateUpdate()
    {

        switch (modo)
        {
            case 1:
                // The player is looked up again each frame; if nothing has the Player tag, the
                // camera does not move.
                if (player = GameObject.FindWithTag("Player"))
                {
                    transform.position = new Vector3(player.transform.position.x + 3, transform.position.y, -8f);

                }
                break;
            case 2:

                if (player = GameObject.FindWithTag("Player"))
                {
                    transform.position = new Vector3(player.transform.position.x + 3, -7, -8f);

                }

                break;
            case 3:
                // Mode 3 also clears mar.enMar on every frame it runs.
                mar.enMar = false;

                if (player = GameObject.FindWithTag("Player"))
                {
                    transform.position = new Vector3(player.transform.position.x + 3, 0, -8f);

                }

                break;
        }




    }


}
