// Stand-in for Unity's UI, EventSystems and SceneManagement modules, and for its bridge to Android's
// Java: no device is here, so each Java object records the calls made on it, to be read back.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        float valor;
        public float value { get => valor; set => valor = Math.Clamp(value, 0f, 1f); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Host: the name (or build index) of the scene loaded last.</summary>
        public static string loadedScene;
        internal static AsyncOperation loading;

        // Ends the current scene: its objects are destroyed, their invokes and coroutines stop.
        public static void LoadScene(string sceneName)
        {
            Host.EndScene();
            loadedScene = sceneName;
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => loading = new AsyncOperation { scene = sceneBuildIndex.ToString() };
    }
}

namespace UnityEngine
{
    // Progress grows with time and stops at 0.9 until activation is allowed; then the scene loads.
    public class AsyncOperation
    {
        internal string scene;
        public float progress { get; private set; }
        public bool isDone { get; private set; }
        public bool allowSceneActivation = true;

        internal void Step(float deltaTime)
        {
            progress = Math.Min(0.9f, progress + deltaTime);
            if (progress == 0.9f && allowSceneActivation)
            {
                SceneManagement.SceneManager.loading = null;
                SceneManagement.SceneManager.LoadScene(scene);
                progress = 1;
                isDone = true;
            }
        }
    }

    public class AndroidJavaObject
    {
        public readonly string className;
        public readonly object[] args;
        public readonly List<(string method, object[] args)> calls = new List<(string, object[])>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args;
        }

        public void Call(string methodName, params object[] args) => calls.Add((methodName, args));

        // As Intent's setters do, a call returns the object itself.
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        // A static call returns a new object holding the call's arguments, named after the method.
        public T CallStatic<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)new AndroidJavaObject(methodName, args);
        }

        // A string field gives its own name; an object field is UnityPlayer's currentActivity.
        public T GetStatic<T>(string fieldName) => (T)(typeof(T) == typeof(string) ? fieldName : (object)AndroidJavaClass.currentActivity);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        /// <summary>Host: the one activity, where what the game asked of Android can be read back.</summary>
        public static AndroidJavaObject currentActivity = new AndroidJavaObject("android.app.Activity");

        public AndroidJavaClass(string className) : base(className) { }
    }
}
