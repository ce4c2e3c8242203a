using UnityEngine;

/// <summary>
/// The background's scroll state, set by the finish line and the menu button.
/// </summary>
public class MoverFondo : MonoBehaviour
{
    public static int moverScroll;
    public static int fon1;
}
