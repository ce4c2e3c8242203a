using UnityEngine;

/// <summary>
/// A posted notification: who sent it, its name and the data it carries.
/// </summary>
public class Notification
{
    public Component sender;
    public string name;
    public object data;

    public Notification(Component sender, string name, object data)
    {
        this.sender = sender;
        this.name = name;
        this.data = data;
    }
}
