using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// One shared center: a posted notification goes to every observer of its name, whose method of
/// that name is called with it.
/// </summary>
public class NotificationCenter
{
    private static NotificationCenter defaultCenter;
    private Dictionary<string, List<Component>> observadores = new Dictionary<string, List<Component>>();

    public static NotificationCenter DefaultCenter()
    {
        if (defaultCenter == null)
        {
            defaultCenter = new NotificationCenter();
        }
        return defaultCenter;
    }

    public void AddObserver(Component observador, string nombre)
    {
        if (!observadores.ContainsKey(nombre))
        {
            observadores[nombre] = new List<Component>();
        }
        observadores[nombre].Add(observador);
    }

    public void PostNotification(Component sender, string nombre, object data)
    {
        if (!observadores.ContainsKey(nombre))
        {
            return;
        }
        Notification notificacion = new Notification(sender, nombre, data);
        // Observers already destroyed are passed over and forgotten.
        observadores[nombre].RemoveAll(observador => !observador);
        foreach (Component observador in observadores[nombre].ToArray())
        {
            observador.GetType().GetMethod(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(observador, BindingFlags.DoNotWrapExceptions, null, new object[] { notificacion }, null);
        }
    }
}
