/*
 * Loads a scene by build index in the background while showing a loading screen: LoadLevel starts
 * the coroutine, which hides Logo, shows loadingScreen and updates slider and progressText once
 * per frame until the operation finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour
{
    
    public GameObject loadingScreen;
    public Slider slider;
    public Text progressText;

    public GameObject Logo;
    public void LoadLevel(int sceneIndex)
    {
        StartCoroutine(LoadAsynchronously(sceneIndex));
    }

    IEnumerator LoadAsynchronously (int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);

        Logo.SetActive(false);
        loadingScreen.SetActive(true);

        while (!operation.isDone)
        {
            // AsyncOperation.progress stays at 0.9 until the scene activates, so the bar can pause
            // near 90%.
            float progress = Mathf.Clamp01(operation.progress);

            Debug.Log(progress);
            slider.value = progress;
            // Example: progress 0.5 shows "50%"; the value isn't rounded, so other fractions can
            // print with decimals.
            progressText.text = progress * 100f + "%";
            
            yield return null;
        }
    }

    void Update()
    {
        
        
    }
}
