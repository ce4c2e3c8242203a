/*
 * Shares a screenshot through Android's share sheet. It reads a PNG from a fixed external-storage
 * path and copies it into the app's persistent data folder. It then builds an ACTION_SEND intent
 * through Unity's Java bridge with the copy attached as a stream, and starts a chooser from
 * Unity's current activity. AndroidJavaClass reaches Android classes, so this needs an Android
 * build.
 */
using UnityEngine;
using System.IO;

public class CompartirFacebook : MonoBehaviour
{
    public Texture2D MyImage;

    public void OnShareClicked()
    {
        // ReadAllBytes throws if no file exists at this path, and then nothing is shared.
        byte[] MyByteImage = File.ReadAllBytes("/sdcard/Android/data/com.Elravel.SurvivorGame/files/SurvivorGame0.png");

        // Copy it to the device path
        string MyimageToFacebook =  Application.persistentDataPath +"/MyImage.png";
        File.WriteAllBytes(MyimageToFacebook, MyByteImage);

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SURVIVOR GAME");
        intentObject.Call<AndroidJavaObject>("setType", "image/*");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), "SURVIVOR GAME");


        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "SURVIVOR GAME");

        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File", MyimageToFacebook);
        // Uri.fromFile gives a file URI that points to the copied PNG, not to the source path.
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("fromFile", fileObject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);

        // createChooser wraps the intent so the user picks the target app from a dialog titled
        // Share.
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        currentActivity.Call("startActivity", jChooser);
    }
}
