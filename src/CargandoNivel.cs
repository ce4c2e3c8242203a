using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loading screen with a progress bar, either filled by a fixed step or driven by an async scene
/// load.
/// </summary>
public class CargandoNivel : MonoBehaviour 
{
    private AsyncOperation ao;

    public GameObject loadingScreenBG;
    public Slider progressBar;
    public Text textLoading;

    public bool isFakeLoadingBar;
    public float fakeIncrement, fakeTiming;



	// Use this for initialization
	void Start () 
    {
       
	}
	
	// Update is called once per frame
	void Update () 
    {
	   
	}

    /// <summary>
    /// Shows the loading screen, then fills the bar by a fixed step or by the async load.
    /// </summary>
    public void LoadLevel01()
    {
        
            loadingScreenBG.SetActive(true);
            progressBar.gameObject.SetActive(true);
            textLoading.gameObject.SetActive(true);


            textLoading.text = "Cargando...";



        if (isFakeLoadingBar)
        {
            StartCoroutine(LoadLevelWithFakeProgress());
        }
        else
        {
            StartCoroutine(LoadLevelWithRealProgress());
        }


    }
    /// <summary>
    /// Waits one second, then loads build index 1 while holding activation until a key is pressed.
    /// </summary>
    IEnumerator LoadLevelWithRealProgress()
    {
        yield return new WaitForSeconds(1.0f);

        ao = SceneManager.LoadSceneAsync(1);

        // With activation held back, progress stops at 0.9 and isDone stays false until activation
        // is allowed.
        ao.allowSceneActivation = false;


        while (!ao.isDone)
        {
            progressBar.value = ao.progress;

            // Exact float comparison against the 0.9 value reported while activation is held.
            if (ao.progress == 0.9f)
            {
                progressBar.value = 1;
                textLoading.text = "Press 'F' Continuar...";
                // GetKeyDown is true only for the frame the key goes down, so checking it each
                // frame here is required.
                if (Input.GetKeyDown(KeyCode.F))
                {
                    ao.allowSceneActivation = true;
                }  
            }

            Debug.Log(ao.progress);

            yield return null;

        }
    }
    /// <summary>
    /// Steps the bar by fakeIncrement every fakeTiming seconds, then waits for a key before loading
    /// "game".
    /// </summary>
    IEnumerator LoadLevelWithFakeProgress()
    {
       
        yield return new WaitForSeconds(1.0f);
        

        // Exits only when the value is exactly 1; a Slider clamps to its max, so this assumes max
        // is 1 and fakeIncrement is positive: a zero increment never leaves this loop.
        while (progressBar.value != 1)
        {
           
            progressBar.value += fakeIncrement;
            yield return new WaitForSeconds(fakeTiming);
        }

        while (progressBar.value == 1)
        {
            textLoading.text = "Press 'F' Continuar...";
            // GetKeyDown is true only for the frame the key goes down, so it is checked each frame.
            if(Input.GetKeyDown(KeyCode.F))
            {
                SceneManager.LoadScene("game");
            }
            
            yield return null;
        }
    }

        
}
