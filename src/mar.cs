using UnityEngine;

/// <summary>
/// Whether the player is at sea; camera mode 3 clears it.
/// </summary>
public class mar : MonoBehaviour
{
    public static bool enMar;
}
