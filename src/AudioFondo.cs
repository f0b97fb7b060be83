/*
 * Toggles the mute object: ApagarSonido cycles contador between 0 and 1, and Update shows mute at
 * 0 and hides it at 1.
 */
using UnityEngine.UI;
using UnityEngine;

public class AudioFondo : MonoBehaviour
{
    public GameObject mute;
    public GameObject Volumen;
    public GameObject VolumenOff;
    public int contador;

    void Start()
    {
        mute.SetActive(true);
    }

    public void ApagarSonido()
    {
        contador++;
        // Wraps 2 back to 0, so two calls restore the starting state.
        if(contador == 2)
        {
            contador = 0;
        }
    }
    void Update()
    {
        if(contador == 0)
        {
            mute.SetActive(true);
        }
        if(contador == 1)
        {
            mute.SetActive(false);
        }
    }
    public void LoadScene(int level)
    {
        Application.LoadLevel(level);
    }

}
