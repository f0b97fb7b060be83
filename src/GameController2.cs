/*
 * Keeps one of four Character1 entries active from Casilla each frame, and on start shows Teclado
 * only when running in the Unity editor on Windows.
 */
using UnityEngine;

public class GameController2 : MonoBehaviour
{

    public int Casilla;
    public Character1 Character0;
    public Character1 Character1;
    public Character1 Character2;
    public Character1 Character3;

    public GameObject Teclado;
    // Start is called before the first frame update
    void Start()
    {
        // RuntimePlatform.WindowsEditor matches only the editor on Windows, so player builds and
        // editors on other systems hide Teclado.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            Teclado.SetActive(true);
        }else
        {
            Teclado.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Each branch sets exactly one Activo true and the other three false; a Casilla outside 0
        // to 3 leaves every flag as it was last set.
        if (Casilla == 0)
        {
            Character0.Activo = true;
            Character1.Activo = false;
            Character2.Activo = false;
            Character3.Activo = false;
        }
        if (Casilla == 1)
        {
            Character0.Activo = false;
            Character1.Activo = true;
            Character2.Activo = false;
            Character3.Activo = false;
        }
        if (Casilla == 2)
        {
            Character0.Activo = false;
            Character1.Activo = false;
            Character2.Activo = true;
            Character3.Activo = false;
        }
        if (Casilla == 3)
        {
            Character0.Activo = false;
            Character1.Activo = false;
            Character2.Activo = false;
            Character3.Activo = true;
        }
    }
}
