using UnityEngine;

/// <summary>
/// The city background's scroll state, set by the finish line and the menu button.
/// </summary>
public class MoverFondoCiudad : MonoBehaviour
{
    public static int moverScroll2;
    public static int fon2;
}
