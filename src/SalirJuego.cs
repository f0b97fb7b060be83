/*
 * Cerar quits through Application.Quit, which the Unity editor ignores.
 */
using UnityEngine.UI;
using UnityEngine;

public class SalirJuego : MonoBehaviour
{
    public void Cerar()
    {
        Application.Quit();
    }
    void Update()
    {
        

    }
}
