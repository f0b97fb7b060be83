/*
 * AJugar waits three seconds in a coroutine, then ManageScene loads the scene named "Load";
 * ManageScene can also be called directly without the wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadGame : MonoBehaviour
{
    public void AJugar()
    {
        StartCoroutine(ExampleCoroutine());
    }

    public void ManageScene()
    {
        SceneManager.LoadScene("Load");
    }
    IEnumerator ExampleCoroutine()
    {
        yield return new WaitForSeconds(3f);
        ManageScene();
    }

}
