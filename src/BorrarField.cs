/*
 * Borrar hides borrador, and Update overwrites cambiar's text with a fixed string every frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class BorrarField : MonoBehaviour
{
    public GameObject borrador;

    private TouchScreenKeyboard keyboard;

    public Text cambiar;
    public void Borrar()
    {
        borrador.SetActive(false);
  
    }

    void Update()
    {
        cambiar.text = "hola";
    }
}
